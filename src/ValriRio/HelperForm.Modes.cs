namespace ValriRio {
    
    
    public partial class HelperForm : System.Windows.Forms.Form {
        
        private void UpdateControlsForModeOne(object sender, System.EventArgs e) {
            if (!IsRadioChecked((MetroFramework.Controls.MetroRadioButton)sender)) {
                return;
            }
            for (int index = 0; index < 30; index++) {
                SetVisibleFlag(CheckBoxes[index], true);
            }
            for (int column = 1; column < 3; column++) {
                for (int row = 0; row < 10; row++) {
                    int checkBoxIndex = row * 3 + column;
                    SetVisibleFlag(CheckBoxes[checkBoxIndex], false);
                }
            }
            for (int labelIndex = 0; labelIndex < 10; labelIndex++) {
                SetVisibleFlag(ValueLabels[labelIndex], true);
            }
            SetVisibleFlag(DetailLabel, true);
            SetVisibleFlag(HintLabel, true);
            SetVisibleFlag(NoteLabel, true);
            SetVisibleFlag(TitleLabel, true);
            SetVisibleFlag(InputTextBox2, true);
        }
        
        private void UpdateControlsForModeTwo(object sender, System.EventArgs e) {
            if (!IsRadioChecked((MetroFramework.Controls.MetroRadioButton)sender)) {
                return;
            }
            for (int index = 0; index < 30; index++) {
                SetVisibleFlag(CheckBoxes[index], false);
            }
            for (int labelIndex = 0; labelIndex < 10; labelIndex++) {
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
