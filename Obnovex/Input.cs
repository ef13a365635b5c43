namespace Obnovex
{
    /// <summary>
    /// A switcher input a camera feeds; the value is the switcher's input id, and settings store
    /// it by name (input1 ... input12).
    /// </summary>
    public enum Input
    {
        input1 = 1, input2, input3, input4, input5, input6, input7, input8, input9, input10, input11, input12
    }
}
