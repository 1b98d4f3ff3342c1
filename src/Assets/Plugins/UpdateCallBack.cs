/*
 * Declares UpdateFinish, a delegate with no parameters and no return value.
 */
namespace Assets.Plugins
{
    public delegate void UpdateFinish();
}
