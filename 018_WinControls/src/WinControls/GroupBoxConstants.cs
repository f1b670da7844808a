/*
 * Shared group box constants: a 90-degree sweep angle and a minimum size of 96 by 32.
 */
namespace WinControls
{
    public class GroupBoxConstants
    {
        public const int  SweepAngle = 90;
        public const int MinControlHeight = 32;
        public const int MinControlWidth = 96;
    }
}
