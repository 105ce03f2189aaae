/*
 * Declares the disabled and enabled node states, numbered 0 and 1.
 */
namespace PowerLineBridgeDriver
{
    public enum NodeState { DISABLED, ENABLED }
}
