/*
 * Repeats HTTP_METHODS with the same values (GET is 0, POST is 1) but has no Guid.
 */
namespace ATLREQUESTLib
{
    public enum tagHTTP_METHODS
    {
        HTTP_GET = 0, 
        HTTP_POST = 1, 
    }
}
