using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.MyMath
{
    /// <summary>
    /// Geometry of overlaps between sensors. The RSensor overloads return the rotation angle at
    /// which two segments coincide, together with the shared segment.
    /// </summary>
    class OverlapMath
    {
 
        /// <summary>
        /// Dispatches on runtime type. BSensor/RSensor pairs are swapped so that the RSensor always
        /// comes first. Any other pair of types returns null instead of an array.
        /// </summary>
        public static Overlap[] getOverlap(Sensor s1, Sensor s2)
        {
            if(s1 is RSensor && s2 is RSensor)
            {
                return getOverlap((RSensor)s1,(RSensor)s2);
            }
            if (s1 is BSensor && s2 is RSensor)
            {
                return getOverlap((RSensor)s2, (BSensor)s1);
            }
            if (s1 is RSensor && s2 is BSensor)
            {
                return getOverlap((RSensor)s1, (BSensor)s2);
            }
            if (s1 is BSensor && s2 is BSensor)
            {
                return getOverlap((BSensor)s1, (BSensor)s2);
            }
            return null;
        }
        #region RSRS
        /// <summary>
        /// Funkcia zisti, ci je rovnaky uhol, o ktory sa treba pootocit rs1 a rs2, aby boli obidva rezy zhodne
        /// </summary>
        /// <param name="rs1"></param>
        /// <param name="rs2"></param>
        /// <returns>obidva biele lucy v uz normalizovanom intervale <0-360)</returns>
        public static Overlap[] getOverlap(RSensor rs1, RSensor rs2)
        {
            // Angles are measured from the initial position, so both sensors are reset first. A
            // rotation left over from earlier would shift every result.
            rs1.resetPosition();
            rs2.resetPosition();
            double deviation;
            double d_rs1Length;
            double d_rs2Length;
            //body su od seba dost daleko aby sa ani len piesek dotykal bieleho lucu, respektive aby sa nedotykali 
            Overlap result;
            double totalD;
            deviation = Parameters.pointDeviation;
            d_rs1Length = rs1.getLength();
            d_rs2Length = rs2.getLength();
            totalD = Distances.distance(rs1.b, rs2.b);
            // Overlap is only possible when the distance between the centres is less than the sum
            // of the lengths minus the tolerance. For example, with lengths 2 and 3 and a
            // deviation of 0.1, the centres must be closer than 4.9.
            if (totalD < (d_rs2Length + d_rs1Length - deviation))//staci ak sa len pootocia vhodne smerom von
            {
                MyLineSegment bs = new MyLineSegment(rs1.b, rs2.b);
                if (bs.getLength() == 0)//w2 and w1 are same points
                {
                    // With a shared centre, only sensors turning in opposite directions ever
                    // coincide. Sensors turning the same way keep their angular gap forever, so
                    // that case returns null.
                    if (rs1.RotDirection == !rs2.RotDirection)//rotate in two different directions
                    {
                        if (rs1.b.Equals(rs2.e))//this should not be because trough basic tests => All sensors have same initial position
                        {
                            throw new Exception("body sa nemozeu rovnat");
                        }
                        double angle1 = Angles.AngleToReachPoint(rs1, rs2.e);
                        // Turning in opposite directions, they meet halfway. For example, if rs1
                        // needs 90 degrees to reach rs2.e, each one turns 45.
                        double step = angle1 / 2;
                        RSensor moving = d_rs1Length < d_rs2Length ? rs1 : rs2;//smaller one moves
                        // Only the shorter sensor is rotated, so the overlap is never longer than
                        // the shorter sensor.
                        moving.RotateSensorFromInitial(step);
                        
                        MyPoint firstEnd = new MyPoint(moving.e);
                        // The second meeting comes 180 degrees later. There the shorter sensor
                        // lies along the other's line but points the opposite way.
                        moving.RotateSensorFromInitial(step + 180);
                        Overlap over1 = new Overlap(new MyPoint(moving.b), new MyPoint(moving.e), (step + 180) % 360.0);
                        over1.addActers(rs1, rs2);
 
                        Overlap over2 = new Overlap(new MyPoint(moving.b), firstEnd, (step) % 360.0);
                        over2.addActers(rs1, rs2);
                        // The moving sensor is put back to its initial position so that the caller
                        // does not see it rotated.
                        moving.resetPosition();
                        Overlap[] ret = new Overlap[2];
                        ret[0] = over1;
                        ret[1] = over2;
                        
                        return ret; 
                    }
                    else
                    {
                        return null;
                    }
                   
                }
                else//w2 and w1 are different points
                {
                    if (rs1.b.Equals(rs2.b))
                    {
                        throw new Exception("body sa nemozeu rovnat");
                    }
                    if (rs2.b.Equals(rs1.b))
                    {
                        throw new Exception("body sa nemozeu rovnat");
                    }
                    double angle1 = Angles.AngleToReachPoint(rs1, rs2.b) % 360;
                    double angle2 = Angles.AngleToReachPoint(rs2, rs1.b) % 360;
                    // With distinct centres, the two sensors coincide only when each needs the
                    // same angle to point at the other's centre, within angleDeviation either way
                    // round the circle.
                    if (Math.Abs(angle1 - angle2) < Parameters.angleDeviation || 360 - Math.Abs(angle1 - angle2) < Parameters.angleDeviation)
                    {
                        MyPoint p1;
                        MyPoint p2;
                        MyPoint[] inters2;
                        // p1 is where rs1's sweep cuts the segment between the centres. If there
                        // is no cut, rs1 reaches rs2's centre, so that centre becomes the
                        // endpoint.
                        inters2 = IntersectionMath.intersectionMyLSAndRotSensors(bs, rs1);
                        if (inters2 != null)
                        {
                            if (inters2.Count() > 1)
                            {
                                throw new Exception("Nemoze byt viac ako jeden prienik!");
                            }
                            p1 = inters2[0];
                        }
                        else
                        {
                            p1 = rs2.b;
                        }
                        
                        inters2 = IntersectionMath.intersectionMyLSAndRotSensors(bs, rs2);
                        if (inters2 != null)
                        {
                            if (inters2.Count() > 1)
                            {
                                throw new Exception("Nemoze byt viac ako jeden prienik!");
                            }
                            p2 = inters2[0];
                        }
                        else
                        {
                            p2 = rs1.b;
                        }
                        
                        
                        result = new Overlap(p1, p2, angle2 % 360);
                        result.addActers(rs1, rs2);

                        return new Overlap[1] { result };
                    }
                }
            }
            // When nothing overlaps, this returns a one-element array holding null, not null
            // itself. Callers index [0] and test for null.
            return new Overlap[1];
        }

        public static Overlap[] getOverlapOld(RSensor rs, BSensor bs)
        {
            rs.resetPosition();
            Overlap theResult = null;
            
            #region rs, bs in witch interval
            double d_rsLenght = Distances.distance(rs.b, rs.e);
            double deviation = Parameters.pointDeviation;
            double d_bs_e_rs_b = Distances.distance(bs.e, rs.b);
            double d_bs_b_rs_b = Distances.distance(bs.b, rs.b);
            #endregion rs, bs in witch interval
            
            // rs.b must lie on bs's line within tolerance, because a rotating segment can only lie
            // along a fixed segment whose line passes through its pivot.
            if (Distances.distancePointLine(bs.b, bs.e, rs.b) < deviation)//jedna suradnica
            {
                // The nearest point of bs must also be within reach of the rotating length.
                if (Distances.distancePointLineSegment(bs.b, bs.e, rs.b) < d_rsLenght + deviation)//vsetky suradnice
                {
                    MyPoint near = bs.b;
                    if (d_bs_e_rs_b == 0)/*bodka bs sa dotyka lusky rs*/
                    {
                        near = bs.b;
                    }
                    else
                    {
                        if (d_bs_b_rs_b == 0) /*bodka bs sa dotyka lusky rs*/
                        {
                            near = bs.e;
                        }
                        else
                        {
                            if (d_bs_e_rs_b < d_bs_b_rs_b)//nearest
                            {
                                near = bs.e;
                            }
                            else
                            {
                                near = bs.b;
                            }
                        }
                    }
                    double rsrbAng = Angles.AngleToReachPoint(rs, near);
                    // Both ends are within reach, so the whole of bs is covered at the angle that
                    // points toward near.
                    if (d_bs_b_rs_b < d_rsLenght + deviation &&
                           d_bs_e_rs_b < d_rsLenght + deviation)//v celosti prechadza dokola!!!!!!!
                    {
                        theResult = new Overlap(bs.b, bs.e, rsrbAng % 360);
                    }
                    else//jedna tam jedna vonku
                    {
                        MyPoint[] inters = IntersectionMath.intersectionBeamRotSensors(bs, rs);
                        if (inters == null || inters.Count() == 2)
                        {
                            throw new Exception("something wrong: there have to be one intersection");//ked je near to je to chyba v IS...
                        }
                        
                        theResult = new Overlap(near, inters[0], rsrbAng % 360);
                    }
                    theResult.addActers(rs, bs);
                }
            }
            // A zero-length overlap, where the endpoints are equal, is dropped and becomes null.
            if (theResult != null && theResult.ls.b.Equals(theResult.ls.e))
                theResult = null;
            return new Overlap[] { theResult };
        }

        public static Overlap[] getOverlap(RSensor rs, BSensor bs)
        {
            
            rs.resetPosition();
            MyPoint near, far;
            List<Overlap> result = new List<Overlap>();
            Overlap instResult=null;
            double rsrbAngNear, rsrbAngFar;
            double d_rsLenght = Distances.distance(rs.b, rs.e);
            double deviation = Parameters.pointDeviation;
            double d_bs_e_rs_b = Distances.distance(bs.e, rs.b);
            double d_bs_b_rs_b = Distances.distance(bs.b, rs.b);
            // Same reachability tests as getOverlapOld: the pivot lies on bs's line, and bs is
            // within reach.
            if (Distances.distancePointLine(bs.b, bs.e, rs.b) < deviation)//jedna suradnica
            {
                if (Distances.distancePointLineSegment(bs.b, bs.e, rs.b) < d_rsLenght + deviation)//vsetky suradnice
                {
                    near = d_bs_e_rs_b < d_bs_b_rs_b ? bs.e : bs.b;
                    far = bs.e.Equals(near) ? bs.b : bs.e;
                    //kontrola dvoch blizkych body
                    //situacia ak su ostre body lusky mimo rozsah lusky vieme definitivne urcit uhol ak su body v rozsahu, uhol urci prienik... dolezity pre funkciu intersectionofballoon,podivat sa na to...
                    
                    if (d_bs_e_rs_b > deviation && d_bs_b_rs_b > deviation)
                    {
                        rsrbAngNear = Angles.AngleToReachPoint(rs, near);
                        rsrbAngFar = Angles.AngleToReachPoint(rs, far);
                    }
                    else
                    {
                        rsrbAngFar = Angles.AngleToReachPoint(rs, far);
                        rsrbAngNear = rsrbAngFar;
                    }
                    // Endpoint angles under 179 degrees apart, either way round the circle, mean
                    // bs lies on one side of the pivot and is met in a single orientation.
                    // Otherwise bs passes through the pivot and is met at two opposite angles.
                    if (Math.Abs((rsrbAngNear % 360) - (rsrbAngFar % 360)) < 179 || Math.Abs((rsrbAngNear % 360) - (rsrbAngFar % 360)) > 181)
                    {
                        
                        if (d_bs_b_rs_b < d_rsLenght + deviation &&
                             d_bs_e_rs_b < d_rsLenght + deviation)//v celosti prechadza dokola!!!!!!!
                        {
                            result.Add(new Overlap(bs.b, bs.e, rsrbAngNear % 360, rs, bs));
                        }
                        else//existuje iba jeden priesecnik
                        {
                            MyPoint[] inters = IntersectionMath.intersectionBeamRotSensors(bs, rs);
                            if (inters == null || inters.Count() != 1)
                            {
                                throw new Exception("musi byt prave jeden priesecnik");//ked je near to je to chyba v IS...
                            }
                            result.Add(new Overlap(near, inters[0], rsrbAngNear % 360, rs, bs));
                        }
                    }
                    else//2 body s bielym lucom
                    {
                        //ak je jeden bod uplne na poratme s bielym lucom tak rozdelenie zabi celu vec
                        if (d_bs_b_rs_b < d_rsLenght + deviation &&
                                           d_bs_e_rs_b < d_rsLenght + deviation)//v celosti prechadza dokola!!!!!!!
                        {
                            // If bs starts or ends exactly at the pivot, splitting it would leave
                            // a zero-length piece. This branch sets instResult, but result stays
                            // empty.
                            if (bs.b.Equals(rs.b) || bs.e.Equals(rs.b))
                            {
                                instResult = new Overlap(bs.b, bs.e, rsrbAngNear % 360, rs, bs);
                            }
                            else
                            {
                                // bs straddles the pivot, so each side is covered at its own
                                // angle, with both pieces starting at the pivot.
                                result.Add(new Overlap(rs.b, near, rsrbAngNear % 360, rs, bs));
                                result.Add(new Overlap(rs.b, far, rsrbAngFar % 360, rs, bs));
                            }
                        }
                        else//mozno existuje dotyk,a mozno 1 mozno 2 priesecniky
                        {
                            MyPoint[] inters = IntersectionMath.intersectionBeamRotSensors(bs, rs);
                            if (inters == null || inters.Count() == 0)
                            {
                                throw new Exception("musi byt jeden alebo dva priesecniky");
                            }
                            if (inters.Count() == 2)
                            {
                                rsrbAngNear = Angles.AngleToReachPoint(rs, inters[0]);
                                rsrbAngFar = Angles.AngleToReachPoint(rs, inters[1]);
                                result.Add(new Overlap(rs.b, inters[0], rsrbAngNear % 360, rs, bs));
                                result.Add(new Overlap(rs.b, inters[1], rsrbAngFar % 360, rs, bs));
                            }
                            if (inters.Count() == 1)
                            {
                                rsrbAngFar = Angles.AngleToReachPoint(rs, inters[0]);
                                // A piece from the pivot to near is added only if near is not the
                                // pivot itself, which would make it zero-length.
                                if (!near.Equals(rs.b))
                                {
                                    result.Add(new Overlap(rs.b, near, rsrbAngNear % 360, rs, bs));
                                }
                                result.Add(new Overlap(rs.b, inters[0], rsrbAngFar % 360, rs, bs));
                            }
                        }
                    }
                }
            }
            // A single degenerate overlap is reported like no overlap: a one-element array holding
            // null.
            if (result.Count() == 1 && result.First().ls.b.Equals(result.First().ls.e))
            {
                return new Overlap[1];
            }
            return result.ToArray();
        }
        #endregion RSRS
        #region BSBS
        public static Overlap[] getOverlap(BSensor s1, BSensor s2)
        {
            MyLineSegment opt = getOverlap((MyLineSegment)s1, (MyLineSegment)s2);
            if(opt != null)
            { 
                // Fixed sensors have no rotation angle, so -1 marks the overlap as angle-free.
                Overlap theResult = new Overlap(opt, -1);
                theResult.addActers(s1, s2);
                
                return new Overlap[1] { theResult }; 
            }
            return null;
        }
        /// <summary>
        /// funkcia urci, ci sa prekryvaju suradnice lusiek s1,s2. .Nepocita uhly, ale prienik suradnic
        /// </summary>
        /// <param name="s1">lus 1</param>
        /// <param name="s2">lus 2</param>
        /// <returns>interval kde sa suradnice prekryvaju,inak null</returns>
        public static MyLineSegment getOverlap(MyLineSegment s1, MyLineSegment s2)
        {
            MyLineSegment opt=null;
            double deviation = Parameters.pointDeviation;
            
            bool b1s2b = Distances.distancePointLineSegment(s2.b, s2.e, s1.b) < deviation;
            bool b1s2e = Distances.distancePointLineSegment(s2.b, s2.e, s1.e) < deviation;
            bool b2s1b = Distances.distancePointLineSegment(s1.b, s1.e, s2.b) < deviation;
            bool b2s1e = Distances.distancePointLineSegment(s1.b, s1.e, s2.e) < deviation;
    

            if (b1s2b && b1s2e)
            {
             //s1 je cely na s2
                return new MyLineSegment(s1.b, s1.e);   
            }
            if (b2s1b && b2s1e)
            {
                //s2 je cely na s1
                return new MyLineSegment(s2.b, s2.e);   
            }
            if (b1s2e && b2s1b)
            {//prekyva sa od bodu s1.e po bod s2.b

                opt = new MyLineSegment(s1.e, s2.b);
                if (opt.getLength() > deviation)
                    return opt;
            }
            if (b1s2e && b2s1e)
            {
                //prekyva sa od bodu s1.e po bod s2.e
                opt = new MyLineSegment(s1.e, s2.e);
                if(opt.getLength() > deviation)
                    return opt;
            }
            if (b1s2b && b2s1b)
            {
                opt = new MyLineSegment(s1.b, s2.b);
                if (opt.getLength() > deviation)
                    return opt;
            }
            if (b1s2b && b2s1e)
            {//prekyva sa od bodu s1.b do bodku s2.e
                 opt = new MyLineSegment(s1.b, s2.e);
                if (opt.getLength() > deviation)
                    return opt; 
            }
            return null;
        }
        #endregion BSBS
    }
}
