/*
 * Classifies one character at a time as a hex digit, a decimal digit or a printable ASCII
 * character from '!' to 0x7F, each method returning true when the character does not match.
 */
namespace MK9_System_Manager
{
    class AsciiCheck
    {
        // 16進数の文字列かどうかを調べる:戻り値 true:Hex形式でない。false:Hex形式。
        public bool HexCheck(char chr)
        {
            if ((chr < '0') || ('9' < chr))
                if ((chr < 'A') || ('F' < chr))
                    if ((chr < 'a') || ('f' < chr))
                        return true;
            return false;
        }

        // 文字列が数字かどうかを調べる:戻り値 true:数値データでない。false:数値。
        public bool NumberCheck(char chr)
        {
            if ((chr < '0') || ('9' < chr))
                return true;
            return false;
        }

        // 文字列が'!'～'DEL'の文字かどうかを調べる:戻り値 true:1バイト文字ではない。false:1バイト文字
        public bool WordCheck(char chr)
        {
            // Space (0x20) and control characters fall below '!' and are rejected, while 0x7F
            // itself passes.
            if ((chr < '!') || (0x7f < chr))
            {
                return true;
            }
            return false;
        }
    }
}
