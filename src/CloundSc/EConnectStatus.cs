/*
 * Connection states; Closed takes the value 1 by implicit increment.
 */
namespace CloundSc
{
    public enum EConnectStatus:int
    {
        Opened = 0,
        Closed,
    }
   
}
