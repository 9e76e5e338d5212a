/*
 * Declares three named states: OK, Ready and Invalid.
 */
namespace Ad760x.Afm.UI
{
    public enum State
    {
        OK,
        Ready,
        Invalid
    }
}
