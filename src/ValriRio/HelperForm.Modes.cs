#pragma warning disable 1591

namespace ValriRio {
    
    
    public partial class HelperForm : System.Windows.Forms.Form {
        
        private void UpdateControlsForModeOne(object sender, System.EventArgs e) {
            int index;
            int column;
            int row;
            int checkBoxIndex;
            int labelIndex;
            if ((IsRadioChecked(((MetroFramework.Controls.MetroRadioButton)(sender))) == false)) {
                return;
            }
            for (index = 0; (index < 30); index = (index + 1)) {
                SetVisibleFlag(CheckBoxes[index], true);
            }
            for (column = 1; (column < 3); column = (column + 1)) {
                for (row = 0; (row < 10); row = (row + 1)) {
                    checkBoxIndex = ((row * 3) 
                                + column);
                    SetVisibleFlag(CheckBoxes[checkBoxIndex], false);
                }
            }
            for (labelIndex = 0; (labelIndex < 10); labelIndex = (labelIndex + 1)) {
                SetVisibleFlag(ValueLabels[labelIndex], true);
            }
            SetVisibleFlag(DetailLabel, true);
            SetVisibleFlag(HintLabel, true);
            SetVisibleFlag(NoteLabel, true);
            SetVisibleFlag(TitleLabel, true);
            SetVisibleFlag(InputTextBox2, true);
        }
        
        private void UpdateControlsForModeTwo(object sender, System.EventArgs e) {
            int index;
            int labelIndex;
            if ((IsRadioChecked(((MetroFramework.Controls.MetroRadioButton)(sender))) == false)) {
                return;
            }
            for (index = 0; (index < 30); index = (index + 1)) {
                SetVisibleFlag(CheckBoxes[index], false);
            }
            for (labelIndex = 0; (labelIndex < 10); labelIndex = (labelIndex + 1)) {
                SetVisibleFlag(ValueLabels[labelIndex], false);
            }
            SetVisibleFlag(DetailLabel, false);
            SetVisibleFlag(HintLabel, false);
            SetVisibleFlag(NoteLabel, false);
            SetVisibleFlag(TitleLabel, false);
            SetVisibleFlag(InputTextBox2, false);
        }
    }
}

#pragma warning restore 1591
