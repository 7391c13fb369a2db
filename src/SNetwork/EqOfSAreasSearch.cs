/*
 * Links the simple areas of neighbouring configurations and carries actualIndex and clear flags
 * along those links. searchSAreasRelationships walks each pair of consecutive configurations, with
 * the last pairing back to the first. It passes values through the three added configurations that
 * sit between each pair: after-before, middle and before-after. AreEquals treats two areas as the
 * same region by checking point containment both ways through equivalent SPoints, and most links
 * also need a matching area in the middle configuration. Depending on the step, clear flags are
 * either copied outright or only ever set to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1;
using WindowsFormsApplication1.Graph;

namespace WindowsFormsApplication1.SNetwork
{
    class EqOfSAreasSearch
    {
        /// <summary>
        /// AdditionalConfigs must hold three entries per configuration in this order: after-before,
        /// middle, before-after; the last configuration wraps to the first.
        /// </summary>
        internal static void searchSAreasRelationships(List<Configuration> Configurations, List<Configuration> AdditionalConfigs)
        {
            // With a single configuration the modulo pairing below would pair it with itself;
            // fewer than two configurations do nothing.
            if (Configurations.Count < 2)
                return;
              Configuration Before;
            Configuration ConfAfter;
            
            Configuration MiddleConf;
            Configuration AfterBeforeAdded;
            Configuration BeforeAfterAdded;

            // Example with three configurations at i = 2: Before is Configurations[2] and the
            // added configurations are AdditionalConfigs[6], [7] and [8]. AdditionalConfigs
            // therefore needs at least 3 × Configurations.Count entries, or ElementAt throws.
            for (int i = 0; i < Configurations.Count; i++)
            {
                Before = Configurations.ElementAt(i);
                MiddleConf = AdditionalConfigs.ElementAt(i * 3 + 1);

                // In the last iteration ConfAfter is Configurations[0], so that configuration is
                // changed again after it served as Before in the first iteration.
                ConfAfter = Configurations.ElementAt(((i + 1) % Configurations.Count));
                AfterBeforeAdded = AdditionalConfigs.ElementAt(i * 3);

                BeforeAfterAdded = AdditionalConfigs.ElementAt(i * 3 + 2);

                // Clear marks from Before's empty areas go into ConfAfter first. The following
                // searchEqAreas only sets clear to true, so it cannot undo them.
                searchClearAreas(Before, ConfAfter, MiddleConf);
                
                searchEqAreas(Before, ConfAfter, MiddleConf); //prepoji do = o povodny aj pridany krok, ak je, tak povodny druhy zostane bez o

                // The steps from here form a chain. Before's indexes reach the after-before
                // special areas, are rolled up into that configuration's areas, and are copied to
                // middle and then to before-after. From there they are pushed down into
                // before-after's special areas and finally reach ConfAfter. Reordering the steps
                // would let one read values not yet written.
                searchSpecialEqAreas(Before, AfterBeforeAdded); // prepoji povodnu do = o pridany krok, ak je

                connectSpecialAreasWithOriginalArea(AfterBeforeAdded);
                searchEqInsideStep(AfterBeforeAdded, MiddleConf);

                // medzi stavmi su aj pridane sa hrany

                searchEqInsideStep(MiddleConf, BeforeAfterAdded);

                connectSpecialAreasWithOriginalAreaReverse(BeforeAfterAdded);

                // Middle is passed as its own witness, so a middle area links to a ConfAfter area
                // only when some middle area equals both.
                searchEqAreas(MiddleConf, ConfAfter, MiddleConf); //pridane spoj s povodnymi, potrebne

                searchSpecialEqAreasReverse(BeforeAfterAdded, ConfAfter);

                // backClear runs last so it sees every clear flag set on ConfAfter in this
                // iteration.
                backClear(ConfAfter, BeforeAfterAdded, MiddleConf, AfterBeforeAdded);
            }         
        }

        /*
       * Secound - force clearing EqAddedSA added to Middle where belongs to Secound clear
       * BeforSecound - 
       * Middle - Added Step between Before and Secound
       * AfterFirst - Added after Before and its same originally
       * 
       * 
       *  Not need to clear EqAddSA added to BeforSecound because there we test singleClear not Backcleared
       * */
        private static void backClear(Configuration Secound, Configuration BeforSecound, Configuration Middle, Configuration AfterFirst)
        {
            // Only areas of Secound that are already clear start the walk. Each of their
            // equivalent areas found among BeforSecound's special areas or Middle's areas is set
            // clear. So is every special area of AfterFirst that MyList.SameIndexes matches to it.
            // Flags are only set to true here.
            foreach (SimpleArea sa in Secound.SAreas)
            {
                if (sa.clear)
                {
                    foreach (SimpleArea sa2 in sa.EquivalentSAreas) //forcing to clear added steps
                    {
                        if (BeforSecound.SpecialSAreas.Contains(sa2) || Middle.SAreas.Contains(sa2))
                        {
                            sa2.clear = true;
                            foreach (SimpleArea sa3 in AfterFirst.SpecialSAreas)
                            {
                                if (MyList<SPoint>.SameIndexes(sa2.V, sa3.V))
                                {
                                    sa3.clear = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rolls special areas up into the original areas of the same configuration. Each inner
        /// area collects the inner special areas whose V is a MyList.SubSet of its V and that share
        /// an original half-edge with it. An area with at least one such sub-area becomes clear
        /// only if all of them are clear, and takes their actualIndex only if they all agree. An
        /// area with none, including every non-inner area, keeps its values. Example: indexes 3 and
        /// 3 with clear true and false give index 3 and clear false; indexes 3 and 5 leave the
        /// index unchanged.
        /// </summary>
        private static void connectSpecialAreasWithOriginalArea(Configuration AfterConf)
        {
            foreach (SimpleArea sa in AfterConf.SAreas)
            {
                // SpecSubSA is rebuilt from scratch on each call, so repeated runs do not pile up
                // entries.
                sa.SpecSubSA = new List<SimpleArea>();
                if (sa.inner)
                {
                    foreach (SimpleArea sa2 in AfterConf.SpecialSAreas)
                    {
                        if (sa2.inner && MyList<SPoint>.SubSet(sa2.V, sa.V))
                        {
                            if (GraphOthers.hasCommonOriginalHalfEdge(sa2.V, sa.V))
                            {
                                sa.SpecSubSA.Add(sa2);
                            }
                        }
                    }
                }
                bool clear = true;
                int colorId=0;
                bool hasSameIndexes=true;
                if (sa.SpecSubSA.Count() != 0)
                    colorId = sa.SpecSubSA.First().actualIndex;
                foreach (SimpleArea sa3 in sa.SpecSubSA)
                {
                    if (colorId != sa3.actualIndex)
                        hasSameIndexes = false;
                    clear = clear && sa3.clear;
                }
                if (sa.SpecSubSA.Count() != 0)
                {
                    if (hasSameIndexes)
                    {
                        sa.actualIndex = colorId;
                    }
                    sa.clear = clear;
                }
                if (sa.SpecSubSA.Count() == 1)
                    sa.actualIndex = sa.SpecSubSA.FirstOrDefault().actualIndex;
            }
        }
        /// <summary>
        /// Collects sub-areas the same way but copies in the other direction: each special sub-area
        /// takes its containing area's clear flag and actualIndex, overwriting false as well as
        /// true. A special area inside several areas ends with the values of the last one in SAreas
        /// order.
        /// </summary>
        private static void connectSpecialAreasWithOriginalAreaReverse(Configuration BeforeConf)
        {
            foreach (SimpleArea sa in BeforeConf.SAreas)
            {
                sa.SpecSubSA = new List<SimpleArea>();
                if (sa.inner)
                {
                    foreach (SimpleArea sa2 in BeforeConf.SpecialSAreas)
                    {
                        if (sa2.inner && MyList<SPoint>.SubSet(sa2.V, sa.V))
                        {
                            if (GraphOthers.hasCommonOriginalHalfEdge(sa2.V, sa.V))
                            {
                                sa.SpecSubSA.Add(sa2);
                            }
                        }
                    }
                }
                foreach (SimpleArea sa3 in sa.SpecSubSA)
                {
                    sa3.clear = sa.clear;
                    sa3.actualIndex = sa.actualIndex;
                }
            }
        }

        /// <summary>
        /// Copies actualIndex and clear from each inner area of First to every inner area of
        /// Secound whose points MyList.SameIndexes matches. Clear is overwritten, so a false in
        /// First resets a true in Secound. Areas that are not inner are never matched.
        /// </summary>
        private static void searchEqInsideStep(Configuration First, Configuration Secound)
        {
            foreach (SimpleArea sa in First.SAreas)
            {
                if (sa.inner)
                {
                    foreach (SimpleArea sa2 in Secound.SAreas)
                    {
                        if (sa2.inner && MyList<SPoint>.SameIndexes(sa2.V, sa.V))
                        {
                            sa2.actualIndex = sa.actualIndex;
                            sa2.clear = sa.clear;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same matching as searchEqInsideStep in the reverse direction: Middle's inner
        /// areas take actualIndex and clear from matching inner areas of AfterFirst. With several
        /// matches, the last one in AfterFirst.SAreas wins.
        /// </summary>
        private static void clearMiddleAreas(Configuration Middle, Configuration AfterFirst)
        {
            foreach (SimpleArea sa in Middle.SAreas)
            {
                if (sa.inner)
                {
                    foreach (SimpleArea sa2 in AfterFirst.SAreas)
                    {
                        if (sa2.inner && MyList<SPoint>.SameIndexes(sa2.V,sa.V))
                        {
                            sa.actualIndex = sa2.actualIndex;
                            sa.clear = sa2.clear;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a special graph or special area list there is nothing to link. Each special area
        /// of addconf that AreEquals an area of conf is linked both ways. If the special area has
        /// the smaller Angle, the conf area takes its index and becomes clear when the special area
        /// is clear. Example: Angles 30 and 45 copy from the special area; equal Angles copy
        /// nothing, though the link is still made.
        /// </summary>
        private static void searchSpecialEqAreasReverse(Configuration addconf, Configuration conf)
        {
            if (addconf.SpecialGraph == null || addconf.SpecialSAreas == null)
                return;
            foreach (SimpleArea sp in addconf.SpecialSAreas)
            {
                foreach (SimpleArea sp2 in conf.SAreas)
                {
                    if (EqOfSAreasSearch.AreEquals(sp, sp2))
                    {
                        sp.addEqSArea(sp2);
                        sp2.addEqSArea(sp);
                        if (sp.Angle < sp2.Angle)
                        {
                            sp2.actualIndex = sp.actualIndex;
                            if (sp.clear)
                                sp2.clear = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of searchSpecialEqAreasReverse: conf's areas are matched against addconf's
        /// special areas, and values flow to the special area when the conf area has the smaller
        /// Angle. Unlike searchEqAreas, no inner check is made.
        /// </summary>
        private static void searchSpecialEqAreas( Configuration conf, Configuration addconf)
        {
            if (addconf.SpecialGraph == null || addconf.SpecialSAreas == null)
                return;
            foreach (SimpleArea sp in conf.SAreas)
            {
                foreach (SimpleArea sp2 in addconf.SpecialSAreas)
                {
                    if (EqOfSAreasSearch.AreEquals(sp, sp2))
                    {
                        sp.addEqSArea(sp2);
                        sp2.addEqSArea(sp);
                        if (sp.Angle < sp2.Angle)
                        {
                            sp2.actualIndex = sp.actualIndex;
                            if (sp.clear)
                                sp2.clear = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An area of conf2 becomes clear when it equals one of conf1's empty areas and middle has
        /// an area equal to both. Nothing is linked and no index is copied.
        /// </summary>
        private static void searchClearAreas(Configuration conf1, Configuration conf2, Configuration middle)
        {
            if (conf1.EmptySAreas != null && conf1.EmptySAreas.Count > 0) //maximalne by malo byt cca 1 az 2
            {
                foreach (SimpleArea sp2 in conf2.SAreas)
                {
                    foreach (SimpleArea sp in conf1.EmptySAreas)
                    {
                        if (AreEquals(sp, sp2)) //nemusia sa rovnat ale moze byt normalna forma zapisu, pokial sa zhoduju sp2 
                        {

                            if (ExistMiddleEqArea(sp, sp2, middle)) //ked sa v strede nachadza rovnaky region                         
                            {
                                sp2.clear = true;
                            }
                        }
                        // Once sp2 is clear, whether set here or before this call, its remaining
                        // empty areas are skipped.
                        if (sp2.clear)
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Pairs areas of conf1 and conf2 that have the same inner flag, are AreEquals and have a
        /// witness in middle, then links them both ways. The area with the smaller Angle passes on
        /// its actualIndex, and a clear flag only ever goes from false to true. Every conf1 area is
        /// tried against every conf2 area, so one area can link to several.
        /// </summary>
        public static void searchEqAreas(Configuration conf1, Configuration conf2, Configuration middle)
        {
            foreach (SimpleArea sa in conf1.SAreas)
            {
                foreach (SimpleArea sa2 in conf2.SAreas)
                {
                    if (sa.inner == sa2.inner && AreEquals(sa, sa2)) //nemusia sa rovnat ale moze byt normalna forma zapisu, pokial sa zhoduju sa2 
                    {
                        if (ExistMiddleEqArea(sa, sa2, middle) ) //ked sa v strede nachadza rovnaky region
                        {
                            sa.addEqSArea(sa2);
                            sa2.addEqSArea(sa);
                            if (sa.Angle < sa2.Angle)
                            {
                                sa2.actualIndex = sa.actualIndex;
                                if (sa.clear)
                                    sa2.clear = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first middle area equal to both. e2 is recomputed whenever e1 holds,
        /// so a stale e2 from an earlier sai never decides the result. An empty middle gives false.
        /// </summary>
        private static bool ExistMiddleEqArea(SimpleArea sa1, SimpleArea sa2, Configuration middle)
        {
            bool e1 = false;
            bool e2 = false;
            foreach (SimpleArea sai in middle.SAreas)
            {
                e1 = EqOfSAreasSearch.AreEquals(sa1, sai);
                if (e1)
                    e2 = EqOfSAreasSearch.AreEquals(sa2, sai);
                if (e1 && e2)
                {                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Equality needs containment both ways: every point of sa1.VCleared must be found in
        /// sa2.V, and every point of sa2.VCleared in sa1.V, as SubSetInEq defines found. Points
        /// dropped from VCleared are therefore not required in the other area.
        /// </summary>
        public static bool AreEquals(SimpleArea sa1, SimpleArea sa2)
        {
            bool subInEq1 = SubSetInEq(sa1.VCleared, sa2.V);
            bool subInEq2 = SubSetInEq(sa2.VCleared, sa1.V);
            if (subInEq1 && subInEq2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A point of list1 counts as found when list2 contains it or any SPoint from its
        /// getAllEqSPs. A point that is not found fails the test unless AddedAsEventLocation is
        /// set. An empty list1 returns true.
        /// </summary>
        public static bool SubSetInEq(List<SPoint> list1, List<SPoint> list2)
        {
            bool contains = false;
            foreach (SPoint sp1 in list1)
            {
                contains = false;
                foreach (SPoint sp2 in sp1.getAllEqSPs())
                {
                    if (list2.Contains(sp2))
                    {
                        contains = true;
                        break;
                    }
                }
                if (!contains)
                    if (list2.Contains(sp1))
                        contains = true;
                if (!contains)
                {
                    //can be belong to sa circle whch isnt created by srickels
                    if (!sp1.AddedAsEventLocation)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
