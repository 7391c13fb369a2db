using System.Collections.Generic;
using System.Diagnostics;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.Events;


namespace WindowsFormsApplication1.Main
{
    /// <summary>
    /// Runs the whole analysis over the current network and keeps its results in the static lists
    /// below, which later phases and ClearAll share.
    /// </summary>
    class MainClass
    {
        /// <summary>
        /// Tato funkcia spusti lgoritmus pre zložitosť t(U), spravu logu
        /// </summary>
        public static void mainAlg()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            //***** FÁZA 1 - zátež tejto fázy( vyhľadanie udalostí) je na desiatky % v závislosti od celkového počtu senzorov a aktuálnych "pseudokrokoch" 
            Program.cloud.WriteToLog("Hľadám udalosti... som na úseku medzi uhlami:");
            // Event search must run first, since every later phase takes these events as input;
            // the stopwatch times only this phase.
            AllEvents = EventSearch.getEvents(Program.cloud.sn, Parameters.angleOfPseudoStep, Parameters.iterations);
            sw.Stop();
            Program.cloud.WriteToLog("čas hľadania udalostí:" + sw.Elapsed.ToString());
            //***** FÁZA 2 - zátež na desiatky % v závislosti od celkového počtu senzorov a počtu udalostí
            Configurations = ConfigurationsCreate.configurationsCreate(AllEvents);
            Program.cloud.WriteToLog("Počítam konfigurácie a vzťahy oblastí");
            // Additional configurations are built from both the regular configurations and the
            // events, so this call must follow configurationsCreate.
            AdditionalConfigs = ConfigurationsCreate.additionalConfigsCreate(Configurations, AllEvents);
            //***** FÁZA 3 - zátež na desiatky % v závislosti od celkového počtu senzorov a počtu udalostí
            EquivalenceSearch.computeSPEquivalences(Configurations, AdditionalConfigs, AllEvents); // dopocitavanie ekvivalencii specialnych bodov ktore vytvoria zabradenia daku starsiu ekvivalenciu...

            GraphCreate.makeSpecialGraphs(Configurations, AdditionalConfigs);
            SAreasSearch.searchSpecialAreas(AdditionalConfigs); //dopocitavanie synchroncych oblasti

            // Area relationships come last because they read the special graphs and areas filled
            // in by the two calls above.
            EqOfSAreasSearch.searchSAreasRelationships(Configurations, AdditionalConfigs);
            Configuration c = Configuration.getConfWithAllClear(Configurations);
            // writeGraph is switched off only for this redraw and then restored, so later draws
            // show the graph again.
            Program.cloud.draw.writeGraph = false;
            Program.cloud.drawSN();
            Program.cloud.draw.writeGraph = true;
            // A null result means no configuration has every inner area clear.
            if (c == null)
            {
                Program.cloud.WriteToLog("Ani jedna konfigurácia nemá vš. vnútorné jednoduché oblasti čisté");
            }
            else
            {
                Program.cloud.WriteToLog("V konfigurácii pre uhol " + c.angle + " sú čisté všetky vnútorné jedn. oblasti");
            }
        }

        public static void ClearAll()
        {
            AllEvents = null;
            Configurations = new List<Configuration>();
            AdditionalConfigs = null;
        }

        public static List<Event> AllEvents = null;
        public static List<Configuration> Configurations = new List<Configuration>();
        public static List<Configuration> AdditionalConfigs = null;  
    }
}
