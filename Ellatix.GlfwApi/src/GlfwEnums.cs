// Values of GLFW 3.3 (glfw3.h). Passed straight to the native library, so they must match it exactly.
// Values marked [3.4] are only known to GLFW 3.4 and later; older libraries reject them.

namespace Ellatix.GlfwApi;

/// <summary>
/// A keyboard key (GLFW_KEY_*). The digit and keypad keys carry several spellings of the same value.
/// </summary>
public enum GlfwKey
{
    /// <summary>
    /// GLFW reports -1 for keys it cannot map, so key events can carry a negative value; code that
    /// indexes arrays by key must check for it.
    /// </summary>
    Unknown = -1,
    /// <summary>
    /// Printable keys equal the character code of the symbol they name: Space = 32 = ' ', A = 65 =
    /// 'A', D0 = 48 = '0'.
    /// </summary>
    Space = 32,
    Apostrophe = 39,
    Comma = 44,
    Minus = 45,
    Period = 46,
    Slash = 47,
    D0 = 48, D1 = 49, D2 = 50, D3 = 51, D4 = 52, D5 = 53, D6 = 54, D7 = 55, D8 = 56, D9 = 57,
    /// <summary>
    /// These aliases share the values of D0..D9. When several members share a value, Enum.ToString
    /// may return any of their names, so don't rely on the text of a digit key.
    /// </summary>
    _0 = D0, _1 = D1, _2 = D2, _3 = D3, _4 = D4, _5 = D5, _6 = D6, _7 = D7, _8 = D8, _9 = D9,
    Num0 = D0, Num1 = D1, Num2 = D2, Num3 = D3, Num4 = D4, Num5 = D5, Num6 = D6, Num7 = D7, Num8 = D8, Num9 = D9,
    Semicolon = 59,
    Equal = 61,
    A = 65, B = 66, C = 67, D = 68, E = 69, F = 70, G = 71, H = 72, I = 73, J = 74, K = 75, L = 76, M = 77,
    N = 78, O = 79, P = 80, Q = 81, R = 82, S = 83, T = 84, U = 85, V = 86, W = 87, X = 88, Y = 89, Z = 90,
    LeftBracket = 91,
    Backslash = 92,
    RightBracket = 93,
    GraveAccent = 96,
    /// <summary>
    /// World1 and World2 are GLFW's two keys for non-US layouts.
    /// </summary>
    World1 = 161,
    World2 = 162,
    /// <summary>
    /// Values from 256 up have no character meaning. The arrow keys 262..265 and F1..F25 (290..314)
    /// are consecutive, so F10 = F1 + 9 = 299.
    /// </summary>
    Escape = 256,
    Enter = 257,
    Tab = 258,
    Backspace = 259,
    Insert = 260,
    Delete = 261,
    Right = 262,
    Left = 263,
    Down = 264,
    Up = 265,
    PageUp = 266,
    PageDown = 267,
    Home = 268,
    End = 269,
    CapsLock = 280,
    ScrollLock = 281,
    NumLock = 282,
    PrintScreen = 283,
    Pause = 284,
    F1 = 290, F2 = 291, F3 = 292, F4 = 293, F5 = 294, F6 = 295, F7 = 296, F8 = 297, F9 = 298, F10 = 299,
    F11 = 300, F12 = 301, F13 = 302, F14 = 303, F15 = 304, F16 = 305, F17 = 306, F18 = 307, F19 = 308,
    F20 = 309, F21 = 310, F22 = 311, F23 = 312, F24 = 313, F25 = 314,
    /// <summary>
    /// Keypad0..Keypad9 are consecutive, so the digit is key - Keypad0: Keypad7 gives 327 - 320 =
    /// 7.
    /// </summary>
    Keypad0 = 320, Keypad1 = 321, Keypad2 = 322, Keypad3 = 323, Keypad4 = 324,
    Keypad5 = 325, Keypad6 = 326, Keypad7 = 327, Keypad8 = 328, Keypad9 = 329,
    KeypadDecimal = 330,
    KeypadDivide = 331,
    KeypadMultiply = 332,
    KeypadSubtract = 333,
    KeypadAdd = 334,
    KeypadEnter = 335,
    KeypadEqual = 336,
    Kp0 = Keypad0, Kp1 = Keypad1, Kp2 = Keypad2, Kp3 = Keypad3, Kp4 = Keypad4,
    Kp5 = Keypad5, Kp6 = Keypad6, Kp7 = Keypad7, Kp8 = Keypad8, Kp9 = Keypad9,
    KpDecimal = KeypadDecimal,
    KpDivide = KeypadDivide,
    KpMultiply = KeypadMultiply,
    KpSubtract = KeypadSubtract,
    KpAdd = KeypadAdd,
    KpEnter = KeypadEnter,
    KpEqual = KeypadEqual,
    /// <summary>
    /// These are ordinary keys; the modifier state for an event comes separately as GlfwModifier
    /// bits.
    /// </summary>
    LeftShift = 340,
    LeftControl = 341,
    LeftAlt = 342,
    LeftSuper = 343,
    RightShift = 344,
    RightControl = 345,
    RightAlt = 346,
    RightSuper = 347,
    Menu = 348,
}

/// <summary>
/// State of a key, as reported by key events and glfwGetKey. Down is the same value as Press.
/// </summary>
public enum GlfwKeyAction
{
    Release = 0,
    Press = 1,
    Repeat = 2,
    /// <summary>
    /// glfwGetKey reports only Press or Release; Repeat appears only in key events.
    /// </summary>
    Down = Press,
}

public enum GlfwButtonAction
{
    Release = 0,
    Press = 1,
}

/// <summary>
/// Bits combine with |: Shift | Control gives 0x0003, and HasFlag tests each one.
/// </summary>
[Flags]
public enum GlfwModifier
{
    None = 0,
    Shift = 0x0001,
    Control = 0x0002,
    Alt = 0x0004,
    Super = 0x0008,
    CapsLock = 0x0010,
    NumLock = 0x0020,
}

public enum GlfwMouseButton
{
    Left = 0,
    Right = 1,
    Middle = 2,
    /// <summary>
    /// Values are 0-based, so Button4 is 3 and Button8 is 7.
    /// </summary>
    Button4 = 3,
    Button5 = 4,
    Button6 = 5,
    Button7 = 6,
    Button8 = 7,
}

public enum GlfwFocusEvent
{
    Unfocused = 0,
    Focused = 1,
}

public enum GlfwMaximizeEvent
{
    Restored = 0,
    Maximized = 1,
}

/// <summary>
/// These values index GlfwGamepadState.Buttons directly, so they must stay within 0..14 for its 15
/// bytes.
/// </summary>
public enum GlfwGamepadButton
{
    A = 0,
    B = 1,
    X = 2,
    Y = 3,
    LeftBumper = 4,
    RightBumper = 5,
    Back = 6,
    Start = 7,
    Guide = 8,
    LeftThumb = 9,
    RightThumb = 10,
    DpadUp = 11,
    DpadRight = 12,
    DpadDown = 13,
    DpadLeft = 14,
}

public enum GlfwGamepadAxis
{
    /// <summary>
    /// Values index GlfwGamepadState.Axes (6 floats); the triggers are 4 and 5.
    /// </summary>
    LeftX = 0,
    LeftY = 1,
    RightX = 2,
    RightY = 3,
    LeftTrigger = 4,
    RightTrigger = 5,
}

public enum GlfwStandardCursor
{
    /// <summary>
    /// On a library without a shape, glfwCreateStandardCursor gives 0, and the GlfwCursor from
    /// Glfw.CreateCursor then reports IsNull.
    /// </summary>
    Arrow = 0x00036001,
    IBeam = 0x00036002,
    Hand = 0x00036004,
    HResize = 0x00036005,
    VResize = 0x00036006,
    /// <summary>[3.4]</summary>
    ResizeNWSE = 0x00036007,
    /// <summary>[3.4]</summary>
    ResizeNESW = 0x00036008,
    /// <summary>[3.4]</summary>
    ResizeAll = 0x00036009,
    /// <summary>[3.4]</summary>
    NotAllowed = 0x0003600A,
}

/// <summary>
/// GetAttribute returns the raw int; the IsFocused, IsIconified and IsMaximised properties treat
/// any nonzero value as true.
/// </summary>
public enum GlfwWindowAttribute
{
    Focused = 0x00020001,
    Iconified = 0x00020002,
    Decorated = 0x00020005,
    Maximized = 0x00020008,
    Hovered = 0x0002000B,
    /// <summary>[3.4]</summary>
    MousePassthrough = 0x0002000D,
}

public enum GlfwWindowHint
{
    /// <summary>0 (GLFW_NO_API) creates no OpenGL context.</summary>
    ClientAPI = 0x00022001,
    /// <summary>
    /// Hints affect only windows created after they are set, and DefaultWindowHints resets them.
    /// Decorated has the same value as GlfwWindowAttribute.Decorated.
    /// </summary>
    Resizable = 0x00020003,
    Decorated = 0x00020005,
}

public enum GlfwInputMode
{
    /// <summary>
    /// For Cursor, pass a GlfwCursorMode value cast to int; for RawMouseMotion, pass 1 or 0.
    /// </summary>
    Cursor = 0x00033001,
    RawMouseMotion = 0x00033005,
}

public enum GlfwCursorMode
{
    Normal = 0x00034001,
    Hidden = 0x00034002,
    /// <summary>
    /// Disabled hides the cursor and locks it to the window, so CursorPos reports unbounded virtual
    /// motion.
    /// </summary>
    Disabled = 0x00034003,
}
