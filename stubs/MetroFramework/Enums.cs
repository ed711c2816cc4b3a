// Stand-in for the MetroFramework control library, which no package registry here serves.
// Only the enums the project uses are defined.

namespace MetroFramework
{
    public enum MetroThemeStyle
    {
        Default,
        Dark
    }

    public enum MetroColorStyle
    {
        Default,
        Purple
    }

    public enum MetroLabelSize
    {
        Default,
        Small,
        Tall
    }

    public enum MetroLabelWeight
    {
        Default,
        Light,
        Bold
    }

    public enum MetroLinkSize
    {
        Default,
        Small,
        Tall
    }

    public enum MetroLinkWeight
    {
        Default,
        Light,
        Bold
    }
}
