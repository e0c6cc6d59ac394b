// Stand-in for the obfuscator's runtime start-up call (outside code, not in the first commit).
// It does nothing.
namespace VxWG7OwJZOZNjBktc9so
{
    internal static class xZdyqRwJyvab8UIRE1hY
    {
        internal static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}
