/*
 * Re-captions the page after the interface language changes. It reapplies the Chinese or English
 * layout and repaints the combo and text boxes. It then rebinds the lists that depend on language
 * while keeping each current selection, and rewrites the six alarm-status labels from a
 * comma-separated list of tips. Dispose releases the component container, which owns the page's
 * timers.
 */
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    partial class Index
    {
        public void PageReload ()
        {
            // Any language code other than zh-CN, including codes with no layout of their own,
            // takes the English layout.
            if ( FMain.CurrLanguage != "zh-CN" )
                USStyle ();
            else CNStyle ();

            #region 所有combox
            var allC = ControlEx.GetAllControls ( this ) ;
            foreach ( Control item in allC )
            {
                // Only controls whose names start with these prefixes are repainted, so a renamed
                // control drops out of this pass.
                if ( item.Name.StartsWith ( "uiComboBox" ) || item.Name.StartsWith ( "uiTextBox" ) )
                    item.Refresh ( ) ;
            }
            #endregion

            // The device fields are redrawn only once baseModel is loaded; until then they keep
            // their initial texts.
            if ( baseModel != null )
            {
                 // Rebinding happens only when an entry is selected. The value is saved as a
                 // string before BindComboBox and assigned back afterwards, so the same entry
                 // stays chosen in the new language's list.
                 if ( uiComboBox10.SelectedItem != null )
                {
                    string selV = uiComboBox10.SelectedValue.ToString ( ) ;
                    BindComboBox ( uiComboBox10.Name , App_Code.ControlsHelper.GetControlItems ( FMain.CurrLanguage, "StartUpType") ) ;
                    uiComboBox10.SelectedValue = selV ;
                }

                // The collection type is shown as text: its value is looked up among the localized
                // CollectionType items, and the matching caption is written into the box.
                uiTextBox4.Text = App_Code.ControlsHelper.GetTxt ( baseModel.CollectionType.ToString ( ) , App_Code.ControlsHelper.GetControlItems ( FMain.CurrLanguage, "CollectionType") ) ;

                if ( uiComboBox14.SelectedItem != null )
                {
                    string selV = uiComboBox14.SelectedValue.ToString ( ) ;
                    BindComboBox ( uiComboBox14.Name , App_Code.ControlsHelper.GetControlItems ( FMain.CurrLanguage, "SensorType") ) ;
                    uiComboBox14.SelectedValue = selV ;
                }
                uiLabel60.Text = GetDeviceState ( baseModel.DeviceState ) ;
                CheckInterval ( ) ;
            }

            // The WarningType list is fetched once and shared by every combo box in the alarm
            // table.
            var items = App_Code.ControlsHelper.GetControlItems ( FMain.CurrLanguage , "WarningType" ) ;
            var showControls = uiTableLayoutPanel1.GetAllControls ( ) ;
            foreach ( Control item in showControls )
            {
                if ( item.Name.StartsWith ( "uiComboBox" ) )
                {
                    // The as casts require every control in the table whose name starts with
                    // uiComboBox to be a UIComboBox.
                    if ( ( item as UIComboBox ).SelectedItem != null )
                    {
                        string selV = ( item as UIComboBox ).SelectedValue.ToString ( ) ;
                        BindComboBox ( item.Name , items ) ;
                        ( item as UIComboBox ).SelectedValue = selV ;
                    }
                }
            }

            // The tips must hold at least two comma-separated entries, because
            // GetAlarmTxt4ChangeLanguage reads index 0 and index 1.
            string [ ] tips = Common.LanguageHelper.GetTips ( "msg35" ).Split ( "," , false ) ;
            uiLabel70.Text = GetAlarmTxt4ChangeLanguage ( uiLabel70.Text , tips ) ;
            uiLabel73.Text = GetAlarmTxt4ChangeLanguage ( uiLabel73.Text , tips ) ;
            uiLabel76.Text = GetAlarmTxt4ChangeLanguage ( uiLabel76.Text , tips ) ;
            uiLabel79.Text = GetAlarmTxt4ChangeLanguage ( uiLabel79.Text , tips ) ;
            uiLabel82.Text = GetAlarmTxt4ChangeLanguage ( uiLabel82.Text , tips ) ;
            uiLabel85.Text = GetAlarmTxt4ChangeLanguage ( uiLabel85.Text , tips ) ;
        }

        /// <summary>
        /// Maps a status caption in any language to the current one: empty stays empty, any of the
        /// three normal spellings becomes allTxt[1], and all other text becomes allTxt[0]. For
        /// example, with tips {"A", "B"}, "Normal" returns "B" and "Over" returns "A".
        /// </summary>
        public string GetAlarmTxt4ChangeLanguage ( string oldTxt , string [ ] allTxt )
        {
            if ( string.IsNullOrEmpty ( oldTxt ) )
                return "" ;
            else if ( oldTxt == "正常" || oldTxt == "Normal" || oldTxt == "Норма" )
                return allTxt [ 1 ] ;
            else return allTxt [ 0 ] ;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
        {
            // Disposing components also disposes the five timers that BuildView registered with
            // it.
            if ( disposing && ( components != null ) )
            {
                components.Dispose ( ) ;
            }
            base.Dispose ( disposing ) ;
        }
    }
}
