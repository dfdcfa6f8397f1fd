using System.Windows.Forms;
using System.Drawing;
using IXSANIX.Core.Skin;

/**
*********************************
* @date 2012/03/19
* @module IXSANIX.Core.CommonSettings
* @brief Class for defining common skins thoruhout the application
*********************************/
namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// Static helper holding no state; each call reads the current skin instance.
    /// </summary>
    public class CommmonSkin
    {
        #region change skin

        /**
        @name : changeSkin
        @brief: changes the control's settings by using the ControlsSkin object
        @param UserControl form is the target control
        @date 2012/03/19
        */
        public static void ChangeSkin(UserControl form)
        {
            // When no skin instance exists the control is left untouched and keeps its current
            // font.
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                // Only the family is taken from the skin font; its size and style are dropped, so
                // the control gets a regular 8.25 point font whatever size the skin font has.
                form.Font = new Font(IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily,8.25F);
            }
        }

        /**
        @name : changeSkin
        @brief: changes the form's settings by using the ControlsSkin object
        @param Form form is the target form
        @date 2012/03/19
        */
        public static void ChangeSkin(Form form)
        {
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                // Same fixed 8.25 point rule as the UserControl overload; keep the two in step.
                form.Font = new Font(IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F);
            }
        }
        #endregion
    }
}
