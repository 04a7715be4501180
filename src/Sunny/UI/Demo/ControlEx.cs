using System.Collections.Generic;

namespace Sunny.UI.Demo
{
    public class ControlEx
    {
        /// <summary>
        /// Depth-first: each control is listed before its descendants, and the container itself is
        /// not included.
        /// </summary>
        public static List<System.Windows.Forms.Control> GetAllControls(System.Windows.Forms.Control container)
        {
            List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();

            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                controlList.Add(c);//收集父控件

                if (c.Controls.Count > 0)
                    controlList.AddRange(GetAllControls(c));//收集子控件
            }
            return controlList;
        }
    }
}
