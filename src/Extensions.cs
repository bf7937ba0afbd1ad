using System;
using System.Linq;
using System.Windows.Forms;

namespace SubnetPing
{
    public static class Extensions
    {
        /// <summary>
        /// Returns a new array with item appended; a null array counts as empty.
        /// </summary>
        public static Form[] AddItemToArray(Form[] array, Form item)
        {
            return (array ?? new Form[0]).Concat(new[] { item }).ToArray();
        }

        /// <summary>
        /// Runs method on the control's UI thread from a background thread; does nothing once the
        /// window is closed.
        /// </summary>
        public static void Post(this Control control, Delegate method, params object[] args)
        {
            try
            {
                control.BeginInvoke(method, args);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
