/*
 * Represents an edge between two vertex indices tagged with an angle, ordered by angle and then by
 * end index. Equals and GetHashCode use only the angle and the end index, in agreement with
 * CompareTo, so edges that differ only in their begin index count as the same.
 */
using System;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Graph
{
    public class EdgeWithAngle : IComparable
    {
        public int indexBVertex;
        public int indexEVertex;

        public double angle;
        public override int GetHashCode()
        {
            // The begin index is left out so that edges equal under Equals also hash alike.
            return angle.GetHashCode() ^ indexEVertex;
        }
        public bool flagVisited = false;
        public int indexOFSpecial = -1;
        public EdgeWithAngle(int indexBVertex, int indexEVertex, double angle)
        {
            this.indexBVertex = indexBVertex;
            this.indexEVertex = indexEVertex;
            this.angle = angle;
        }
        public override bool Equals(object obj)
        {
            if (!(obj is EdgeWithAngle))
                return false;
            else
            {
                EdgeWithAngle ewa = (EdgeWithAngle)obj;
                if (angle == ewa.angle && indexEVertex == ewa.indexEVertex)
                    return true;
                return false;
            }
        }



        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            EdgeWithAngle otherV = obj as EdgeWithAngle;
            if (this.angle > otherV.angle)
            {
                return 1;
            }
            else if (angle < otherV.angle)
            {
                return -1;
            }

            else
            {
                // Reached only when neither angle is larger, so ties break on the end index:
                // angles 30 and 30 with ends 2 and 5 give -1.
                if (this.angle == otherV.angle) {
                    if (this.indexEVertex > otherV.indexEVertex)
                        return 1;
                    if (this.indexEVertex < otherV.indexEVertex)
                        return -1;
                    if (this.indexEVertex == otherV.indexEVertex)
                        return 0;
                }
                return 0;

            }
        }
    }
}
