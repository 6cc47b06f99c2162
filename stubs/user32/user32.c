/*
 * user32.c - a small stand-in for the Windows user32.dll function
 * MapVirtualKey, for running under Mono on Linux.
 *
 * src/Views/NumericBox.cs declares
 *     [DllImport("user32.dll")] static extern int MapVirtualKey(uint uCode, uint uMapType);
 * and calls it with uMapType 2 (MAPVK_VK_TO_CHAR).  Linux has no user32.dll, so
 * every key typed into a NumericBox threw EntryPointNotFoundException.  The
 * program's .exe.config maps the library with
 *     <dllmap dll="user32.dll" target="libuser32.so"/>
 * and this library supplies the one function.
 *
 * That DllImport uses the default charset (Ansi) without ExactSpelling, so Mono
 * first looks for the plain name "MapVirtualKey" (and only falls back to
 * "MapVirtualKeyA" when that is missing).  The plain name is the only export.
 *
 * Only MAPVK_VK_TO_CHAR (2) is implemented, following a US keyboard layout:
 * the unshifted character of a virtual key, letters in uppercase as Windows
 * returns them, and 0 for keys with no character (VK_DELETE included, as on
 * Windows).  Every other map type returns 0.
 */

#define MAPVK_VK_TO_CHAR 2u

__attribute__((visibility("default")))
int MapVirtualKey(unsigned int uCode, unsigned int uMapType)
{
    if (uMapType != MAPVK_VK_TO_CHAR)
        return 0;

    switch (uCode) {
    case 0x08: return 0x08;             /* VK_BACK */
    case 0x09: return 0x09;             /* VK_TAB */
    case 0x0D: return 0x0D;             /* VK_RETURN */
    case 0x1B: return 0x1B;             /* VK_ESCAPE */
    case 0x20: return 0x20;             /* VK_SPACE */
    case 0x6A: return '*';              /* VK_MULTIPLY */
    case 0x6B: return '+';              /* VK_ADD */
    case 0x6D: return '-';              /* VK_SUBTRACT */
    case 0x6E: return '.';              /* VK_DECIMAL */
    case 0x6F: return '/';              /* VK_DIVIDE */
    case 0xBA: return ';';              /* VK_OEM_1 */
    case 0xBB: return '=';              /* VK_OEM_PLUS */
    case 0xBC: return ',';              /* VK_OEM_COMMA */
    case 0xBD: return '-';              /* VK_OEM_MINUS */
    case 0xBE: return '.';              /* VK_OEM_PERIOD */
    case 0xBF: return '/';              /* VK_OEM_2 */
    case 0xC0: return '`';              /* VK_OEM_3 */
    case 0xDB: return '[';              /* VK_OEM_4 */
    case 0xDC: return '\\';             /* VK_OEM_5 */
    case 0xDD: return ']';              /* VK_OEM_6 */
    case 0xDE: return '\'';             /* VK_OEM_7 */
    }

    if (uCode >= 0x30 && uCode <= 0x39)     /* '0'..'9' */
        return (int)uCode;
    if (uCode >= 0x41 && uCode <= 0x5A)     /* 'A'..'Z' */
        return (int)uCode;
    if (uCode >= 0x60 && uCode <= 0x69)     /* VK_NUMPAD0..VK_NUMPAD9 */
        return '0' + (int)(uCode - 0x60);

    return 0;   /* no character: VK_DELETE (0x2E) and everything else */
}
