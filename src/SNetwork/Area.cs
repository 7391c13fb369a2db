/*
 * Adds the Out and In point lists to SimpleArea; the constructor only forwards V to the base.
 */
using System.Collections.Generic;
using WindowsFormsApplication1.Graph;

namespace WindowsFormsApplication1.SNetwork
{
    public class Area : SimpleArea
    {
        public List<SPoint> Out; // vrcholy spat
        public List<List<SPoint>> In;

        public Area(List<SPoint> V):base(V){ }
    }
}
