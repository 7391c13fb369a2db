using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.SNetwork
{
    public class SPoint
    {
        public int GraphIndex = -1;//index grafu, iba pomocny suradnica grafu
        public double Angle;
        /// <summary>
        /// Points equivalent to this one, kept without duplicates through addEqSP.
        /// </summary>
        private List<SPoint> EquivalentSPoints = new List<SPoint>(10);//to su iba SPointi z roznych SSGraphov, v jednom SSGraphe nikdy nebude viac ako 1 SPoint ktorý
        //by mal byt s tymto v equivalancii, pretoze vsetky vzajomne equivalentne body su na az na tento spoint a tento spoint a to v rovnakom SSGraphe
        //v Strome by sa mohli hladat da sa to zlepšit aby sa nemuseli prvykrat hľadat v stromeEqiSPointov ale v samom strome ale potom by boli SPointi sucastou
        //stromu coz none
        public List<SPoint> ForAddEqSPs = new List<SPoint>(10);//toto je objekt z nektorého grafu pričom on a SPoint majú tie isté owners a BegOwners a OwnersEnd, ale tie isté nemusí 
        //mat SPoint a tento "Forpoint" vsak sú equivalent dohromady, toto sa stromu pridava
        public List<Sensor> Owners = new List<Sensor>(5);//to su IBA sendzori ktoré ho vytvorili, nie aj tie ktoré budu ho ešte vytvárať
        public List<Sensor> OwnersEnd = new List<Sensor>(3);
        public List<Sensor> OwnersBeg = new List<Sensor>(3);
        public MyPoint Location;
        public bool inters = false;
        public bool end = false;//AK TO JE INTERSECTION TAK TO NEMUSI PLATIT!!!!
        public bool beginning = false;
        public bool speacial = false;//teoreticky netreba
        public bool AddedAsEventLocation = false;

        /// <summary>
        /// The owner lists are copied, so later changes to the caller's lists do not reach this
        /// point; a null list leaves the empty default in place.
        /// </summary>
        public SPoint(List<Sensor> Owners, List<Sensor> OwnersBeg, List<Sensor> OwnersEnd, double Angle, MyPoint location)
        {
            if (Owners != null)
                this.Owners = Owners.ToList();
            if (OwnersBeg != null)
                this.OwnersBeg = OwnersBeg.ToList();
            if (OwnersEnd != null)
                this.OwnersEnd = OwnersEnd.ToList();
            this.Angle = Angle;
            this.Location = location;
        }

        public void AddOwners(List<Sensor> list)
        {
            if (list == null)
                throw new Exception("zoznam vlastnikov je null!");
            foreach (Sensor s in list)
                AddOwner(s);
        }

        public void AddOwner(Sensor s)
        {
            if (!Owners.Contains(s))
                Owners.Add(s);
        }
        public void AddOwnerBeg(Sensor s)
        {
            if (!OwnersBeg.Contains(s))
                OwnersBeg.Add(s);
        }


        public void AddOwnerEnd(Sensor s)
        {
            if (!OwnersEnd.Contains(s))
                OwnersEnd.Add(s);
        }

        public List<Sensor> getCommonOwners(SPoint sp2)
        {
            return getCommon(Owners, sp2.Owners);
        }


        public List<Sensor> getCommonOwnersBeg(SPoint sp2)
        {

            return getCommon(OwnersBeg, sp2.OwnersBeg);
        }


        public List<Sensor> getCommonOwnersEnd(SPoint sp2)
        {
            return getCommon(OwnersEnd, sp2.OwnersEnd);
        }


        public static List<Sensor> getCommon(List<Sensor> list1, List<Sensor> list2)
        {
            List<Sensor> commons = new List<Sensor>(10);
            foreach (Sensor s in list1)
            {
                if (list2.Contains(s))
                {
                    commons.Add(s);
                }
            }
            return commons;
        }



        public void addEqSPs(List<SPoint> sps)
        {
            foreach (SPoint sp in sps)
                addEqSP(sp);
        }

        public void addEqSP(SPoint sp)
        {
            if (!EquivalentSPoints.Contains(sp))
            {
                EquivalentSPoints.Add(sp);
            }
        }

        public void addForAddEqSPs(List<SPoint> sps)
        {
            foreach (SPoint sp in sps)
                addForAddEqSP(sp);
        }

        public void addForAddEqSP(SPoint sp)
        {
            if (!ForAddEqSPs.Contains(sp))
            {
                ForAddEqSPs.Add(sp);
            }
        }

        public bool hasEqSP(SPoint sp)
        {
            if (EquivalentSPoints.Contains(sp))
                return true;
            return false;
        }

        /// <summary>
        /// Equivalent when both points start on a common sensor, both end on a common sensor, at
        /// least two common owners pass areTwoWithoutSepar with the given separations, or either
        /// point lists the other in ForAddEqSPs.
        /// </summary>
        public bool IsItEquivalentNextSPoint(SPoint sp, List<WindowsFormsApplication1.Events.Event> Separs)
        {
            if (this.beginning && sp.beginning && this.getCommonOwnersBeg(sp).Count > 0)
                return true;
            if (this.end && sp.end && this.getCommonOwnersEnd(sp).Count > 0)
                return true;

            List<Sensor> common = this.getCommonOwners(sp);
            if (this.getCommonOwners(sp).Count > 1)
            {
                if (EquivalenceSearch.areTwoWithoutSepar(common, Separs))
                {
                    return true;

                }
            }

            if (sp.ForAddEqSPs.Contains(this) || this.ForAddEqSPs.Contains(sp))
            {
                return true;
            }


            return false;

        }

        public List<SPoint> ComputeEqSPointsNext(List<SPoint> listOfSp, List<WindowsFormsApplication1.Events.Event> Separs)//zistime rovnocenne spointi pre dany spoint v prislusnom zozname
        {
            List<SPoint> EqSPs = new List<SPoint>(5);
            foreach (SPoint sp in listOfSp)
            {
                if (IsItEquivalentNextSPoint(sp, Separs))
                    EqSPs.Add(sp);
            }
            return EqSPs;
        }

        /// <summary>
        /// Angles are compared modulo 360 within angleDeviation, so 361 and 1 are equal; a negative
        /// angle keeps its sign under % and does not match its positive counterpart.
        /// </summary>
        public override bool Equals(object obj)
        {
            double epsilon = Parameters.angleDeviation;
            if (!(obj is SPoint))
                return false;
            SPoint sp = (SPoint)obj;
            if (Math.Abs(sp.Angle%360 - this.Angle%360) < epsilon && sp.Location.Equals(this.Location))
                return true;
            return false;
        }


        /// <summary>
        /// The hash comes from object identity while Equals uses tolerance, so equal points can
        /// hash apart; hash-based collections do not treat them as one.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            if (GraphIndex == -1)
                return "SP: loc " + Location.ToString() + ";angle " + Angle + ";end " + end + ";beg " + beginning + ";inters " + inters;
            else return "SP:" + GraphIndex + " loc " + Location.ToString() + ";angle " + Angle + ";end " + end + ";beg " + beginning + ";inters " + inters;
        }

        /// <summary>
        /// Returns a new list, empty when no equivalent points are held.
        /// </summary>
        internal List<SPoint> getEqSPsWithAngle(double angle)
        {
            List<SPoint> lSp = new List<SPoint>(3);
            if (EquivalentSPoints == null || EquivalentSPoints.Count == 0)
                return lSp;
            else
            {
                foreach (SPoint sp in EquivalentSPoints)
                {
                    if (Angles.sameAngles(sp.Angle, angle))
                    {
                        lSp.Add(sp);
                    }
                }
                return lSp;
            }
        }

        internal List<SPoint> getAllEqSPs()
        {
            return EquivalentSPoints.ToList();
        }
    }


}
