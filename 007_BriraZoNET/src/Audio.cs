/*
 * An Item subtype for audio that only ties itself to its owning Dvr.
 */
namespace BriraZo.NET
{
    public class Audio : Item
    {
        public Audio(Dvr dvr) :
            base(dvr)
        { }
    }
}
