/*
 * Lists discussion-board post kinds, marked for T4TS TypeScript generation.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptEnum]
    public enum PostType : int
    {
        Message = 0,
        Feedback = 1,
        Survey = 2,
        Celebration = 3
    }
}
