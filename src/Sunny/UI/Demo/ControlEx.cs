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

        /// <summary>
        /// The control named name among the container's descendants, or null.
        /// </summary>
        public static System.Windows.Forms.Control GetControl(System.Windows.Forms.Control container, string name)
        {
            return GetAllControls(container).Find(c => c.Name == name);
        }

        /// <summary>
        /// Draws the control as it shows and writes the picture to path.
        /// </summary>
        public static void SaveToImage(System.Windows.Forms.Control control, string path, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bitmap = new System.Drawing.Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
                bitmap.Save(path, format);
            }
        }
    }
}
