/*
 * Assertion helpers that throw an AssertionFailure tagged EQUALITY or TRUTH when a check fails,
 * using the message object's ToString.
 */
namespace UTest
{
    public class Assert 
    {
        public static void Equality(object target, object val, object msg) 
        {
            // Uses the target's Equals, so a null target throws NullReferenceException instead of
            // an assertion failure.
            if (!target.Equals(val)) 
            {
                throw new AssertionFailure(msg.ToString(), AssertType.EQUALITY);
            }
        }

        public static void Truth(bool val, object msg) 
        {
            if (!val) 
            {
                throw new AssertionFailure(msg.ToString(), AssertType.TRUTH);
            }
        }
    }
}
