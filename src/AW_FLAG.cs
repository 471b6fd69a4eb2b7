/*
 * Bit-flag values for showing and hiding a window with animation; each value is a distinct bit, so
 * they can be OR-ed together.
 */
namespace PelnoVo
{
    public enum AW_FLAG : int
    {

        AW_ACTIVATE = 0x00020000,
        AW_BLEND = 0x00080000,
        AW_CENTER = 0x00000010,
        AW_HIDE = 0x00010000,

        AW_HOR_POSITIVE = 0x00000001,
        AW_HOR_NEGATIVE = 0x00000002,

        AW_SLIDE = 0x00040000,

        AW_VER_POSITIVE = 0x00000004,
        AW_VER_NEGATIVE = 0x00000008,
    }
}
