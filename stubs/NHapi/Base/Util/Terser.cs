// Stand-in for the nHapi library's Terser (NHapi.Base.Util): finds segments of a message by name.
// Written from the SolroRio gateway's calls.
using NHapi.Base.Model;

namespace NHapi.Base.Util
{
    public class Terser
    {
        private readonly IMessage message;

        public Terser(IMessage message)
        {
            this.message = message ?? throw new HL7Exception("The terser needs a message");
        }

        /// <summary>The first segment of that name, searched depth first through the groups; null if none.</summary>
        public ISegment getSegment(string segSpec)
        {
            return Find(message, segSpec);
        }

        private static ISegment Find(IGroup group, string name)
        {
            foreach (string child in group.Names)
            {
                foreach (IStructure s in group.GetAll(child))
                {
                    if (s is ISegment seg && seg.GetStructureName() == name) return seg;
                    if (s is IGroup g && Find(g, name) is ISegment found) return found;
                }
            }
            return null;
        }
    }
}
