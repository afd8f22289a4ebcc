/*
 * Small helpers that act on a control or spot only when their two keys match. Each one XORs the
 * keys, subtracts a constant and acts only on a zero result; SetSpotField also acts on a result of
 * 1.
 */
using System.Windows.Forms;
using ArcInterfaces.Spots;

namespace App.Tables
{
    static class Samples
    {
        internal static string GetControlText<T0>(T0 control, char key1, char key2) where T0 : Control
        {
            return (key2 ^ key1) - 63 == 0 ? control.Text : null;
        }

        internal static void SetSpotField<T0, T1>(T1 spot, T0 value, short key1, short key2) where T0 : class where T1 : DxSpot
        {
            // Keys 70 and 0 give 0 and set DxCall; keys 71 and 0 give 1 and set Comment. Any other
            // pair does nothing.
            switch ((key1 ^ key2) - 70)
            {
                case 0:
                    spot.DxCall = (string)(object)value;
                    break;
                case 1:
                    spot.Comment = (string)(object)value;
                    break;
            }
        }

        internal static void SuspendControlLayout<T0>(T0 control, short key1, short key2) where T0 : Control
        {
            if ((key2 ^ key1) - 100 == 0)
            {
                control.SuspendLayout();
            }
        }
    }
}
