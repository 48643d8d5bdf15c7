namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to Akt alle gesperrten Betaetigungsbefehle.
        /// </summary>
        public static string TYP_2688_1 {
            get {
                return ResourceManager.GetString("TYP_2688_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defekt an Regelung.
        /// </summary>
        public static string TYP_2689_1 {
            get {
                return ResourceManager.GetString("TYP_2689_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dezimaltrenner Punkt.
        /// </summary>
        public static string TYP_2690_1 {
            get {
                return ResourceManager.GetString("TYP_2690_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dezimaltrenner Komma.
        /// </summary>
        public static string TYP_2691_1 {
            get {
                return ResourceManager.GetString("TYP_2691_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA: Z1, N, Z2 – keine Fehlermeldungen <br />0..20 mA: N – Sollwert&lt;3.5 mA, Z1–Sollwert&lt;3,8 mA, Z2–Sollwert&lt;3,4 mA ;<br />20..0 mA: N – Sollwert&gt;21,3 mA, Z1–Sollwert&gt;21,7 mA, Z2–Sollwert&gt;21,8 mA.
        /// </summary>
        public static string TYP_2692_1 {
            get {
                return ResourceManager.GetString("TYP_2692_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA: Z1, N, Z2 – Fehlermeldung aus <br />0..20 mA: N – Sollwert&lt;3.5 mA, Z1–Sollwert&lt;3.8 mA, Z2–Sollwert&lt;3.4 mA ;<br />20..0 mA: N – Sollwert&gt;21.3 mA, Z1–Sollwert&gt;21.7 mA, Z2–Sollwert&gt;21.8 mA.
        /// </summary>
        public static string TYP_2693_1 {
            get {
                return ResourceManager.GetString("TYP_2693_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wert &lt;0,5 % O-/C-Signal ist umgekehrt.
        /// </summary>
        public static string TYP_2694_1 {
            get {
                return ResourceManager.GetString("TYP_2694_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wert &lt;0,5 % O-/C-Signal ist nicht umgekehrt.
        /// </summary>
        public static string TYP_2695_1 {
            get {
                return ResourceManager.GetString("TYP_2695_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S-Klemmen in Kategorie 1.
        /// </summary>
        public static string TYP_2696_1 {
            get {
                return ResourceManager.GetString("TYP_2696_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OW-Klemmen in Kategorie 2.
        /// </summary>
        public static string TYP_2697_1 {
            get {
                return ResourceManager.GetString("TYP_2697_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S-Klemmen in Kategorie 0..20 mA.
        /// </summary>
        public static string TYP_2698_1 {
            get {
                return ResourceManager.GetString("TYP_2698_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OW-Klemmen in Kategorie 20..0 mA.
        /// </summary>
        public static string TYP_2699_1 {
            get {
                return ResourceManager.GetString("TYP_2699_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betätigungsbefehle &quot;Auf&quot; plus OW1 bleiben aktiv.
        /// </summary>
        public static string TYP_2699_2 {
            get {
                return ResourceManager.GetString("TYP_2699_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S-Klemmen in Kategorie 4..20 mA.
        /// </summary>
        public static string TYP_2700_1 {
            get {
                return ResourceManager.GetString("TYP_2700_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OW-Klemmen in Kategorie 20..4 mA.
        /// </summary>
        public static string TYP_2701_1 {
            get {
                return ResourceManager.GetString("TYP_2701_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA oder 0..20 mA: für AUF-Fahrt.
        /// </summary>
        public static string TYP_2702_1 {
            get {
                return ResourceManager.GetString("TYP_2702_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA oder 0..20 mA:wie AUF-Fahrt, aber für ZU-Fahrt.
        /// </summary>
        public static string TYP_2703_1 {
            get {
                return ResourceManager.GetString("TYP_2703_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20..4 mA oder 20..0 mA: wie AUF-Fahrt, aber für ZU-Fahrt.
        /// </summary>
        public static string TYP_2704_1 {
            get {
                return ResourceManager.GetString("TYP_2704_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20..4 mA oder 20..0 mA: für AUF-Fahrt.
        /// </summary>
        public static string TYP_2705_1 {
            get {
                return ResourceManager.GetString("TYP_2705_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drehmoment Auf.
        /// </summary>
        public static string TYP_2706_1 {
            get {
                return ResourceManager.GetString("TYP_2706_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drehmoment Zu.
        /// </summary>
        public static string TYP_2707_1 {
            get {
                return ResourceManager.GetString("TYP_2707_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Reaktion.
        /// </summary>
        public static string TYP_2708_1 {
            get {
                return ResourceManager.GetString("TYP_2708_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string TYP_2709_1 {
            get {
                return ResourceManager.GetString("TYP_2709_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zu.
        /// </summary>
        public static string TYP_2710_1 {
            get {
                return ResourceManager.GetString("TYP_2710_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sollwert&gt;248,5 = 0,14/Trendstill-Zeit-&quot;Sollwertadd.&quot;.
        /// </summary>
        public static string TYP_2712_1 {
            get {
                return ResourceManager.GetString("TYP_2712_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sollwert&gt;26,5 = 0,14/Trendstill-Zeit-&quot;Sollwertadd.&quot;.
        /// </summary>
        public static string TYP_2713_1 {
            get {
                return ResourceManager.GetString("TYP_2713_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA: Meldung bei Analogsignal &lt; 3,8 mA <br />und  protokollierte Reaktion einleiten.
        /// </summary>
        public static string TYP_2714_1 {
            get {
                return ResourceManager.GetString("TYP_2714_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA: Meldung bei Analogsignal &gt; 3,8 mA <br />und  protokollierte Reaktion (Meldung) im Drehmomentmodus einleiten.
        /// </summary>
        public static string TYP_2715_1 {
            get {
                return ResourceManager.GetString("TYP_2715_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0..20 mA: Meldung bei Analogsignal &lt; 0,5 mA <br />und  protokollierte Reaktion einleiten.
        /// </summary>
        public static string TYP_2716_1 {
            get {
                return ResourceManager.GetString("TYP_2716_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0..20 mA: Meldung bei Analogsignal &gt; 0,5 mA <br />und  protokollierte Reaktion (Meldung) im Drehmomentmodus einleiten.
        /// </summary>
        public static string TYP_2717_1 {
            get {
                return ResourceManager.GetString("TYP_2717_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20..4 mA: Meldung bei Analogsignal &gt; 20,2 mA <br />und  protokollierte Reaktion einleiten.
        /// </summary>
        public static string TYP_2718_1 {
            get {
                return ResourceManager.GetString("TYP_2718_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20..4 mA: Meldung bei Analogsignal &LT; 20,2 mA <br />und  protokollierte Reaktion im Drehmomentmodus einleiten.
        /// </summary>
        public static string TYP_2719_1 {
            get {
                return ResourceManager.GetString("TYP_2719_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Reaktion bei 0 mA.
        /// </summary>
        public static string TYP_2721_1 {
            get {
                return ResourceManager.GetString("TYP_2721_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein Wertebereich aktiv.
        /// </summary>
        public static string TYP_2722_1 {
            get {
                return ResourceManager.GetString("TYP_2722_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sollwert &gt; 252,7 (= 1,2 mA) oder &gt; 28,7 (= 0,4 mA).
        /// </summary>
        public static string TYP_2723_1 {
            get {
                return ResourceManager.GetString("TYP_2723_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positiondrift.
        /// </summary>
        public static string TYP_2724_1 {
            get {
                return ResourceManager.GetString("TYP_2724_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zielwert im Drehmomentmodus ist erreicht.
        /// </summary>
        public static string TYP_2725_1 {
            get {
                return ResourceManager.GetString("TYP_2725_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Ansteuerung aus der Kategorie S <br/> (alle Befehle sind gesperrt).
        /// </summary>
        public static string TYP_2725_2 {
            get {
                return ResourceManager.GetString("TYP_2725_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler nach Korrekturduchlauf.
        /// </summary>
        public static string TYP_2726_1 {
            get {
                return ResourceManager.GetString("TYP_2726_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stillstand = ausgeführt in dieser Richtung.
        /// </summary>
        public static string TYP_2727_1 {
            get {
                return ResourceManager.GetString("TYP_2727_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler nach Korrekturablauf.
        /// </summary>
        public static string TYP_2728_1 {
            get {
                return ResourceManager.GetString("TYP_2728_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bewegung = ausgeführt in dieser Richtung.
        /// </summary>
        public static string TYP_2729_1 {
            get {
                return ResourceManager.GetString("TYP_2729_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur auf OWEN.
        /// </summary>
        public static string TYP_2730_1 {
            get {
                return ResourceManager.GetString("TYP_2730_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur bei OWEN-Reset.
        /// </summary>
        public static string TYP_2731_1 {
            get {
                return ResourceManager.GetString("TYP_2731_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur zusammen mit &quot;Auf&quot;...
        /// </summary>
        public static string TYP_2732_1 {
            get {
                return ResourceManager.GetString("TYP_2732_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wie gegeben, aber &quot;STOP&quot; hat Priorität.
        /// </summary>
        public static string TYP_2733_1 {
            get {
                return ResourceManager.GetString("TYP_2733_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wie gegeben, aber &quot;ZU&quot; hat Priorität.
        /// </summary>
        public static string TYP_2734_1 {
            get {
                return ResourceManager.GetString("TYP_2734_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreitung, wenn Ausgangswert mMn Sollwert betrug.
        /// </summary>
        public static string TYP_2735_1 {
            get {
                return ResourceManager.GetString("TYP_2735_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterschreitung, wenn Ausgangswert mMn Sollwert betrug.
        /// </summary>
        public static string TYP_2736_1 {
            get {
                return ResourceManager.GetString("TYP_2736_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betätigungsbefehle sind durch &quot;Verriegelungsfunktion&quot; gesperrt.
        /// </summary>
        public static string TYP_2738_1 {
            get {
                return ResourceManager.GetString("TYP_2738_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Betätigungsbefehl &quot;Auf (OWEN)&quot; kommt aus dem Bedienfeld der Steuereinheit SE.
        /// </summary>
        public static string TYP_2739_1 {
            get {
                return ResourceManager.GetString("TYP_2739_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Betätigungsbefehl &quot;Zu (OWEN)&quot; kommt aus dem Bedienfeld der Steuereinheit SE.
        /// </summary>
        public static string TYP_2740_1 {
            get {
                return ResourceManager.GetString("TYP_2740_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang wird abgeschaltet.
        /// </summary>
        public static string TYP_2742_1 {
            get {
                return ResourceManager.GetString("TYP_2742_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur auf Fernbedienung.
        /// </summary>
        public static string TYP_2742_2 {
            get {
                return ResourceManager.GetString("TYP_2742_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang wird auf die eingestellte Relaisstellung geschaltet.
        /// </summary>
        public static string TYP_2743_1 {
            get {
                return ResourceManager.GetString("TYP_2743_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur für Mitteilung während Drehmomentmodus.
        /// </summary>
        public static string TYP_2743_2 {
            get {
                return ResourceManager.GetString("TYP_2743_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jog-Drehmoment Ein/Aus, toggelnd.
        /// </summary>
        public static string TYP_2744_1 {
            get {
                return ResourceManager.GetString("TYP_2744_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jog-Drehmoment Ein/Aus, immer Aus.
        /// </summary>
        public static string TYP_2745_1 {
            get {
                return ResourceManager.GetString("TYP_2745_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to im Drehmomentmodus blockiert gegen Drehmoment in Endlage und anschließender Endlageabschaltung.
        /// </summary>
        public static string TYP_2746_1 {
            get {
                return ResourceManager.GetString("TYP_2746_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gegebenenfalls (&quot;Klappen&quot;) Nachfahren an Ab-Endlage.
        /// </summary>
        public static string TYP_2747_1 {
            get {
                return ResourceManager.GetString("TYP_2747_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endlagenüberschreitung.
        /// </summary>
        public static string TYP_2748_1 {
            get {
                return ResourceManager.GetString("TYP_2748_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop nach dieser Befehlsrichtung, aber Antriebsgeschwindigkeit bleibt so, wie sie wäre - also z.B. gleichmäßiger Gang durch Totzone. Stop wird für die Dauer der Totzone beendet = Wert im Stop-Bereich für
        ///Ein  -  1/48 s; keine Tst.-Verz.
        ///Aus -1/48 s plus Meldefilterzeit nach einem Stop.
        ///Alle diese Meldungen bleiben aktiv für Ein-Aus-Zeit plus einen Zeitraum
        ///1/48s plus Verriegelungszeit-Einbezug.
        ///.
        /// </summary>
        public static string TYP_2749_1 {
            get {
                return ResourceManager.GetString("TYP_2749_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entweder &quot;STOP&quot; oder ungleichmäßige(r)/unterbrochene(r) Gang oder Schleichfahrt wg. Hemmfunktion).
        /// </summary>
        public static string TYP_2750_1 {
            get {
                return ResourceManager.GetString("TYP_2750_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatikbetrieb.
        /// </summary>
        public static string TYP_2751_1 {
            get {
                return ResourceManager.GetString("TYP_2751_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handbetrieb.
        /// </summary>
        public static string TYP_2751_2 {
            get {
                return ResourceManager.GetString("TYP_2751_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ohne.
        /// </summary>
        public static string TYP_2753_1 {
            get {
                return ResourceManager.GetString("TYP_2753_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drehmoment auf.
        /// </summary>
        public static string TYP_2754_1 {
            get {
                return ResourceManager.GetString("TYP_2754_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drehmoment zu.
        /// </summary>
        public static string TYP_2755_1 {
            get {
                return ResourceManager.GetString("TYP_2755_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hallbildschalter.
        /// </summary>
        public static string TYP_2756_1 {
            get {
                return ResourceManager.GetString("TYP_2756_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mechanisch.
        /// </summary>
        public static string TYP_2757_1 {
            get {
                return ResourceManager.GetString("TYP_2757_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein Zeitabhängiger Alarm.
        /// </summary>
        public static string TYP_2758_1 {
            get {
                return ResourceManager.GetString("TYP_2758_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100 °Ca.
        /// </summary>
        public static string TYP_2759_1 {
            get {
                return ResourceManager.GetString("TYP_2759_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 110 °Ca.
        /// </summary>
        public static string TYP_2760_1 {
            get {
                return ResourceManager.GetString("TYP_2760_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 120 °Ca.
        /// </summary>
        public static string TYP_2761_1 {
            get {
                return ResourceManager.GetString("TYP_2761_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 130 °Ca.
        /// </summary>
        public static string TYP_2762_1 {
            get {
                return ResourceManager.GetString("TYP_2762_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 140 °Ca.
        /// </summary>
        public static string TYP_2763_1 {
            get {
                return ResourceManager.GetString("TYP_2763_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 150 °Ca.
        /// </summary>
        public static string TYP_2764_1 {
            get {
                return ResourceManager.GetString("TYP_2764_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 160 °Ca.
        /// </summary>
        public static string TYP_2765_1 {
            get {
                return ResourceManager.GetString("TYP_2765_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 170 °Ca.
        /// </summary>
        public static string TYP_2766_1 {
            get {
                return ResourceManager.GetString("TYP_2766_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 180 °Ca.
        /// </summary>
        public static string TYP_2767_1 {
            get {
                return ResourceManager.GetString("TYP_2767_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 190 °Ca.
        /// </summary>
        public static string TYP_2768_1 {
            get {
                return ResourceManager.GetString("TYP_2768_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 200 °Ca.
        /// </summary>
        public static string TYP_2769_1 {
            get {
                return ResourceManager.GetString("TYP_2769_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Je 120 Grad bis zur Abschaltbedingung.
        /// </summary>
        public static string TYP_2770_1 {
            get {
                return ResourceManager.GetString("TYP_2770_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 1.
        /// </summary>
        public static string TYP_2772_1 {
            get {
                return ResourceManager.GetString("TYP_2772_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 2.
        /// </summary>
        public static string TYP_2773_1 {
            get {
                return ResourceManager.GetString("TYP_2773_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Koppelbedingung.
        /// </summary>
        public static string TYP_2774_1 {
            get {
                return ResourceManager.GetString("TYP_2774_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitweise.
        /// </summary>
        public static string TYP_2775_1 {
            get {
                return ResourceManager.GetString("TYP_2775_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Bedeutung Wert 0.45.
        /// </summary>
        public static string TYP_2776_1 {
            get {
                return ResourceManager.GetString("TYP_2776_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Bedeutung Niveaualarm (AN oder ab 'Z2').
        /// </summary>
        public static string TYP_2777_1 {
            get {
                return ResourceManager.GetString("TYP_2777_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Bedeutung Ansprechverzögerung auf 'Z2'.
        /// </summary>
        public static string TYP_2778_1 {
            get {
                return ResourceManager.GetString("TYP_2778_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Bedeutung Ansprechverzögerung auf 'Z1'.
        /// </summary>
        public static string TYP_2779_1 {
            get {
                return ResourceManager.GetString("TYP_2779_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Bedeutung Ansprechverzögerung auf &quot;negativen Ventileinsatz&quot;.
        /// </summary>
        public static string TYP_2780_1 {
            get {
                return ResourceManager.GetString("TYP_2780_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LED-Beleuchtung aus = Strom aus im Grundzustand.
        /// </summary>
        public static string TYP_2781_1 {
            get {
                return ResourceManager.GetString("TYP_2781_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LED-Beleuchtung ein = Strom ein im Grundzustand.
        /// </summary>
        public static string TYP_2782_1 {
            get {
                return ResourceManager.GetString("TYP_2782_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Ausgang = 0.
        /// </summary>
        public static string TYP_2783_1 {
            get {
                return ResourceManager.GetString("TYP_2783_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Ausgang = 100/255.
        /// </summary>
        public static string TYP_2784_1 {
            get {
                return ResourceManager.GetString("TYP_2784_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Ausgang = Stellungswert DIV 2.55.
        /// </summary>
        public static string TYP_2785_1 {
            get {
                return ResourceManager.GetString("TYP_2785_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Eingang = 0.
        /// </summary>
        public static string TYP_2786_1 {
            get {
                return ResourceManager.GetString("TYP_2786_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Eingang = 100/255.
        /// </summary>
        public static string TYP_2787_1 {
            get {
                return ResourceManager.GetString("TYP_2787_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtung Eingang = Stellungswert MUL 2,55.
        /// </summary>
        public static string TYP_2788_1 {
            get {
                return ResourceManager.GetString("TYP_2788_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang folgt der Stellung.
        /// </summary>
        public static string TYP_2789_1 {
            get {
                return ResourceManager.GetString("TYP_2789_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang 0,55 V oder 0 mA.
        /// </summary>
        public static string TYP_2790_1 {
            get {
                return ResourceManager.GetString("TYP_2790_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang ~35 %(*2,55) oder ~8 mA(*2,55) im Grundzustand.
        /// </summary>
        public static string TYP_2791_1 {
            get {
                return ResourceManager.GetString("TYP_2791_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang 4..20 mA (+3,05 V).
        /// </summary>
        public static string TYP_2792_1 {
            get {
                return ResourceManager.GetString("TYP_2792_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang i.d.R. 20 mA oder ~90 % = 23 (über 25,5)(Volt nicht linear).
        /// </summary>
        public static string TYP_2793_1 {
            get {
                return ResourceManager.GetString("TYP_2793_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang i.d.R. 22,5 mA oder ~100 % = 25,5.
        /// </summary>
        public static string TYP_2794_1 {
            get {
                return ResourceManager.GetString("TYP_2794_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang größer/gleich 0.
        /// </summary>
        public static string TYP_2795_1 {
            get {
                return ResourceManager.GetString("TYP_2795_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang < 0.07172 V.
        /// </summary>
        public static string TYP_2796_1 {
            get {
                return ResourceManager.GetString("TYP_2796_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang < 0,6172 V.
        /// </summary>
        public static string TYP_2797_1 {
            get {
                return ResourceManager.GetString("TYP_2797_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang größer/gleich 0,98 V.
        /// </summary>
        public static string TYP_2798_1 {
            get {
                return ResourceManager.GetString("TYP_2798_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang größer/gleich 1,48 V.
        /// </summary>
        public static string TYP_2799_1 {
            get {
                return ResourceManager.GetString("TYP_2799_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang 100 % (entsprechend 1,23 V).
        /// </summary>
        public static string TYP_2800_1 {
            get {
                return ResourceManager.GetString("TYP_2800_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang ~35 %(@2,55) oder ~8(@2,55) mA im Fehler-/Vorrangstellung.
        /// </summary>
        public static string TYP_2801_1 {
            get {
                return ResourceManager.GetString("TYP_2801_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgang 0,55 V oder 0 mA im Fehler-/Vorrangstellung.
        /// </summary>
        public static string TYP_2802_1 {
            get {
                return ResourceManager.GetString("TYP_2802_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4..20 mA im Fehler-/Vorrangstellung.
        /// </summary>
        public static string TYP_2803_1 {
            get {
                return ResourceManager.GetString("TYP_2803_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I.d.R. 20 mA oder ~90 % = 23 (über 25,5)(Volt nicht linear) im Fehler-/Vorrangstellung.
        /// </summary>
        public static string TYP_2804_1 {
            get {
                return ResourceManager.GetString("TYP_2804_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I.d.R. 22,5 mA oder ~100 % = 25,5 im Fehler-/Vorrangstellung.
        /// </summary>
        public static string TYP_2805_1 {
            get {
                return ResourceManager.GetString("TYP_2805_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang ~0 oder negativ bis -24.
        /// </summary>
        public static string TYP_2806_1 {
            get {
                return ResourceManager.GetString("TYP_2806_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang &lt;0.07172 V.
        /// </summary>
        public static string TYP_2807_1 {
            get {
                return ResourceManager.GetString("TYP_2807_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang &lt; 0.6172 V.
        /// </summary>
        public static string TYP_2808_1 {
            get {
                return ResourceManager.GetString("TYP_2808_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relaiswechsel Z1:: 1r = Operator /  2r = Animator / 3r = Expert.
        /// </summary>
        public static string TYP_2809_1 {
            get {
                return ResourceManager.GetString("TYP_2809_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relaiswechsel Z2:: 1r = Operator /  2r = Animator / 3r = Expert.
        /// </summary>
        public static string TYP_2810_1 {
            get {
                return ResourceManager.GetString("TYP_2810_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relaiswechsel E: 1r = Operator /  2r = Animator / 3r = Expert.
        /// </summary>
        public static string TYP_2811_1 {
            get {
                return ResourceManager.GetString("TYP_2811_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relaiswechsel A: 1r = Operator /  2r = Animator / 3r = Expert.
        /// </summary>
        public static string TYP_2812_1 {
            get {
                return ResourceManager.GetString("TYP_2812_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relaiswechsel I/K ist 1r.
        /// </summary>
        public static string TYP_2813_1 {
            get {
                return ResourceManager.GetString("TYP_2813_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to keine Funktion.
        /// </summary>
        public static string TYP_2814_1 {
            get {
                return ResourceManager.GetString("TYP_2814_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang ~35 %(*2,55) oder ~8(*2,55) mA bei Sollwert&lt;0,5 % und ~1 % = 3 bei OWEN.
        /// </summary>
        public static string TYP_2815_1 {
            get {
                return ResourceManager.GetString("TYP_2815_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang 0,55 V oder 0 mA oder =0 bei Sollwert&lt;0.5%.
        /// </summary>
        public static string TYP_2816_1 {
            get {
                return ResourceManager.GetString("TYP_2816_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogausgang 4..20 mA bei Sollwert&lt;0,5 %.
        /// </summary>
        public static string TYP_2817_1 {
            get {
                return ResourceManager.GetString("TYP_2817_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog0 im Grundzustand (+1LSB*2,55).
        /// </summary>
        public static string TYP_2819_1 {
            get {
                return ResourceManager.GetString("TYP_2819_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog0.6?  im Grundzustand (+1LSB).
        /// </summary>
        public static string TYP_2820_1 {
            get {
                return ResourceManager.GetString("TYP_2820_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog0,6?  im Fehlerzustand.
        /// </summary>
        public static string TYP_2821_1 {
            get {
                return ResourceManager.GetString("TYP_2821_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog0,2?  im Grundzustand.
        /// </summary>
        public static string TYP_2822_1 {
            get {
                return ResourceManager.GetString("TYP_2822_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Bool hängt mit STELLUNG_Analog1 zusammen.
        /// </summary>
        public static string TYP_2823_1 {
            get {
                return ResourceManager.GetString("TYP_2823_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to bei Defekterfassung (Funktionsausfall, Eingang beschädigt, Fehlbedienung, Verkabelungsfehler) liegt der Ausgang auf 0 mA.
        /// </summary>
        public static string TYP_2825_1 {
            get {
                return ResourceManager.GetString("TYP_2825_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to genaue Wirkungsweise &quot;Überdruck-Überprüfung&quot; nicht dokumentiert. Vermutlich auf S.274, Funktionsbeschreibung Sonderfunktion 13.3a.
        /// </summary>
        public static string TYP_2826_1 {
            get {
                return ResourceManager.GetString("TYP_2826_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellung für RW_D-Eingang (Drehrichtung nach Schalten zur Fernbedienung) NOT vorhanden;
        ///          hier im Analogsignalzeit als `STATUS_digital 6.20` DARSTELLUNG.
        /// </summary>
        public static string TYP_2827_1 {
            get {
                return ResourceManager.GetString("TYP_2827_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog1 < 97,65 % OWEN (anders als auf S. 98).
        /// </summary>
        public static string TYP_2828_1 {
            get {
                return ResourceManager.GetString("TYP_2828_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STELLUNG_Analog1 > 1,4 % OWEN.
        /// </summary>
        public static string TYP_2829_1 {
            get {
                return ResourceManager.GetString("TYP_2829_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binär-Ausgang  - Betätigungsbefehle aus Fernbedienung nicht möglich.
        /// </summary>
        public static string TYP_2831_1 {
            get {
                return ResourceManager.GetString("TYP_2831_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binär-Ausgang  - Betätigungsbefehle aus Fernbedienung möglich.
        /// </summary>
        public static string TYP_2832_1 {
            get {
                return ResourceManager.GetString("TYP_2832_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antriebsgeschwindigkeit aus Feld oder Fernbedienung = Standardwert.
        /// </summary>
        public static string TYP_2833_1 {
            get {
                return ResourceManager.GetString("TYP_2833_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Reaktion auf Analogsignal der Kategorie &quot;OW&quot;.
        /// </summary>
        public static string TYP_2835_1 {
            get {
                return ResourceManager.GetString("TYP_2835_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force Bit in Mess.-Wert- gesetzt.
        /// </summary>
        public static string TYP_2836_1 {
            get {
                return ResourceManager.GetString("TYP_2836_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signalstärke unter Einstellwert aber Signalstärke nicht überwacht.
        /// </summary>
        public static string TYP_2837_1 {
            get {
                return ResourceManager.GetString("TYP_2837_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plausibilitätsüberwachung ausgeschaltet - wird vom Steuergerät nicht ausgeführt.
        /// </summary>
        public static string TYP_2838_1 {
            get {
                return ResourceManager.GetString("TYP_2838_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Im Drehmomentmodus ist AUF-Drehmoment mit &quot;Sollwert &gt;= Istwert&quot; erreicht.
        /// </summary>
        public static string TYP_2839_1 {
            get {
                return ResourceManager.GetString("TYP_2839_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Im Drehmomentmodus ist ZU-Drehmoment entweder mit &quot;Sollwert &lt;= Istwert&quot; oder über eingegebener SW-Drehmomentmodus erreicht.
        /// </summary>
        public static string TYP_2840_1 {
            get {
                return ResourceManager.GetString("TYP_2840_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Endlagenüberschreitung wird der Ventilsteuerung zugeführt.
        /// </summary>
        public static string TYP_2841_1 {
            get {
                return ResourceManager.GetString("TYP_2841_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JOG-Drehmoment-Modus ist EIN.
        /// </summary>
        public static string TYP_2842_1 {
            get {
                return ResourceManager.GetString("TYP_2842_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolutwert der Überschreitung in %.
        /// </summary>
        public static string TYP_2843_1 {
            get {
                return ResourceManager.GetString("TYP_2843_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbekannt (in FailIMS).
        /// </summary>
        public static string TYP_2845_1 {
            get {
                return ResourceManager.GetString("TYP_2845_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SW_Ausfall aber ZU-Lage erreicht.
        /// </summary>
        public static string TYP_2846_1 {
            get {
                return ResourceManager.GetString("TYP_2846_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SW_Ausfall aber AUF-Lage erreicht.
        /// </summary>
        public static string TYP_2847_1 {
            get {
                return ResourceManager.GetString("TYP_2847_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SW_Ausfall.
        /// </summary>
        public static string TYP_2848_1 {
            get {
                return ResourceManager.GetString("TYP_2848_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nach Mitteilung Schleichfahrt in diese Richtung.
        /// </summary>
        public static string TYP_2849_1 {
            get {
                return ResourceManager.GetString("TYP_2849_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 1.
        /// </summary>
        public static string TYP_2850_1 {
            get {
                return ResourceManager.GetString("TYP_2850_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 2.
        /// </summary>
        public static string TYP_2851_1 {
            get {
                return ResourceManager.GetString("TYP_2851_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 3.
        /// </summary>
        public static string TYP_2852_1 {
            get {
                return ResourceManager.GetString("TYP_2852_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 4.
        /// </summary>
        public static string TYP_2853_1 {
            get {
                return ResourceManager.GetString("TYP_2853_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 5.
        /// </summary>
        public static string TYP_2854_1 {
            get {
                return ResourceManager.GetString("TYP_2854_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 6.
        /// </summary>
        public static string TYP_2855_1 {
            get {
                return ResourceManager.GetString("TYP_2855_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 7.
        /// </summary>
        public static string TYP_2856_1 {
            get {
                return ResourceManager.GetString("TYP_2856_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 8.
        /// </summary>
        public static string TYP_2857_1 {
            get {
                return ResourceManager.GetString("TYP_2857_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 9.
        /// </summary>
        public static string TYP_2858_1 {
            get {
                return ResourceManager.GetString("TYP_2858_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Störung 10.
        /// </summary>
        public static string TYP_2859_1 {
            get {
                return ResourceManager.GetString("TYP_2859_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwert überschritten (LWUE).
        /// </summary>
        public static string TYP_2860_1 {
            get {
                return ResourceManager.GetString("TYP_2860_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwert unterschritten (LWUN).
        /// </summary>
        public static string TYP_2861_1 {
            get {
                return ResourceManager.GetString("TYP_2861_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kleinster Meßwert (MIP).
        /// </summary>
        public static string TYP_2862_1 {
            get {
                return ResourceManager.GetString("TYP_2862_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Größter Meßwert (MAP).
        /// </summary>
        public static string TYP_2863_1 {
            get {
                return ResourceManager.GetString("TYP_2863_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mittelwert (AMW).
        /// </summary>
        public static string TYP_2864_1 {
            get {
                return ResourceManager.GetString("TYP_2864_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schleichfahrtüberwachung dauerhaft im Änderungsmodus.
        /// </summary>
        public static string TYP_2865_1 {
            get {
                return ResourceManager.GetString("TYP_2865_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schleichfahrtüberwachung dauerhaft im Maximalwert-Messmodus.
        /// </summary>
        public static string TYP_2866_1 {
            get {
                return ResourceManager.GetString("TYP_2866_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schleichfahrtüberwachung dauerhaft im Minimalwert-Messmodus.
        /// </summary>
        public static string TYP_2867_1 {
            get {
                return ResourceManager.GetString("TYP_2867_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schleichfahrtüberwachung dauerhaft im Mittelwert-Messmodus.
        /// </summary>
        public static string TYP_2868_1 {
            get {
                return ResourceManager.GetString("TYP_2868_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Änderungsmodus.
        /// </summary>
        public static string TYP_2869_1 {
            get {
                return ResourceManager.GetString("TYP_2869_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximalwertmessung.
        /// </summary>
        public static string TYP_2870_1 {
            get {
                return ResourceManager.GetString("TYP_2870_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stillstand &gt; größter Stillstand in diese Richtung.
        /// </summary>
        public static string TYP_2870_2 {
            get {
                return ResourceManager.GetString("TYP_2870_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimalwertmessung.
        /// </summary>
        public static string TYP_2872_1 {
            get {
                return ResourceManager.GetString("TYP_2872_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stillstand &lt; kleinster Stillstand in diese Richtung.
        /// </summary>
        public static string TYP_2872_2 {
            get {
                return ResourceManager.GetString("TYP_2872_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mittelwertmessung.
        /// </summary>
        public static string TYP_2873_1 {
            get {
                return ResourceManager.GetString("TYP_2873_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stillstand &gt;= mittlerer Stillstand bis zur manuellen Zurücksetzung des Mittelwertbildes in die Richtung.
        /// </summary>
        public static string TYP_2873_2 {
            get {
                return ResourceManager.GetString("TYP_2873_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Größter Stillstand.
        /// </summary>
        public static string TYP_2874_1 {
            get {
                return ResourceManager.GetString("TYP_2874_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 1.
        /// </summary>
        public static string TYP_2875_1 {
            get {
                return ResourceManager.GetString("TYP_2875_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Größte Anzahl von Überläufen.
        /// </summary>
        public static string TYP_2876_1 {
            get {
                return ResourceManager.GetString("TYP_2876_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl von Überläufen  &gt; größter Wert bis zur manuellen Zurücksetzung der Anzahl von Überläufen auf Null.
        /// </summary>
        public static string TYP_2876_2 {
            get {
                return ResourceManager.GetString("TYP_2876_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 2.
        /// </summary>
        public static string TYP_2877_1 {
            get {
                return ResourceManager.GetString("TYP_2877_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 3.
        /// </summary>
        public static string TYP_2878_1 {
            get {
                return ResourceManager.GetString("TYP_2878_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 4.
        /// </summary>
        public static string TYP_2879_1 {
            get {
                return ResourceManager.GetString("TYP_2879_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kleinste Anzahl von Überläufen.
        /// </summary>
        public static string TYP_2880_1 {
            get {
                return ResourceManager.GetString("TYP_2880_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl von Überläufen  &lt; kleinster Wert bis zur manuellen Zurücksetzung der Anzahl von Überläufen auf Null.
        /// </summary>
        public static string TYP_2880_2 {
            get {
                return ResourceManager.GetString("TYP_2880_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 5.
        /// </summary>
        public static string TYP_2881_1 {
            get {
                return ResourceManager.GetString("TYP_2881_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mittlere Anzahl von Überläufen.
        /// </summary>
        public static string TYP_2881_2 {
            get {
                return ResourceManager.GetString("TYP_2881_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 6.
        /// </summary>
        public static string TYP_2882_1 {
            get {
                return ResourceManager.GetString("TYP_2882_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 7.
        /// </summary>
        public static string TYP_2883_1 {
            get {
                return ResourceManager.GetString("TYP_2883_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl von Überläufen  &gt;= mittlere Anzahl von Überläufen bis zur manuellen Zurücksetzung der mittleren Anzahl von Überläufen auf Null.
        /// </summary>
        public static string TYP_2884_1 {
            get {
                return ResourceManager.GetString("TYP_2884_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überläufe - Mittelwert ist nicht einstellbar.
        /// </summary>
        public static string TYP_2884_2 {
            get {
                return ResourceManager.GetString("TYP_2884_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 8.
        /// </summary>
        public static string TYP_2885_1 {
            get {
                return ResourceManager.GetString("TYP_2885_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überlaufsanzahl zurücksetzen.
        /// </summary>
        public static string TYP_2885_2 {
            get {
                return ResourceManager.GetString("TYP_2885_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 9.
        /// </summary>
        public static string TYP_2886_1 {
            get {
                return ResourceManager.GetString("TYP_2886_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung 10.
        /// </summary>
        public static string TYP_2887_1 {
            get {
                return ResourceManager.GetString("TYP_2887_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Größter Überlaufwert.
        /// </summary>
        public static string TYP_2888_1 {
            get {
                return ResourceManager.GetString("TYP_2888_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überlaufwert  &gt;= größter Überlaufwert bis zur manuellen Zurücksetzung des größten Überlaufwertes.
        /// </summary>
        public static string TYP_2888_2 {
            get {
                return ResourceManager.GetString("TYP_2888_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feld-Taster, der URSPRÜNGLICH zuerst Endlage &quot;AUF&quot; anfährt, wird nach AUF gedrückt.
        /// </summary>
        public static string TYP_2889_1 {
            get {
                return ResourceManager.GetString("TYP_2889_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feld-Taster, der URSPRÜNGLICH zuerst Endlage &quot;Zu&quot; anfährt, wird nach AUF gedrückt.
        /// </summary>
        public static string TYP_2890_1 {
            get {
                return ResourceManager.GetString("TYP_2890_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es liegt aktuell kein Schwingungs-Anlernvorgang an, sondern aktuelle Stör- oder Hinweismeldung.
        /// </summary>
        public static string TYP_2891_1 {
            get {
                return ResourceManager.GetString("TYP_2891_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein YF-Anlernvorgang in Bearbeitung.
        /// </summary>
        public static string TYP_2892_1 {
            get {
                return ResourceManager.GetString("TYP_2892_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YF-Anlernvorgang läuft der Motor mit langsamer Geschwindigkeit.
        /// </summary>
        public static string TYP_2893_1 {
            get {
                return ResourceManager.GetString("TYP_2893_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YF-Anlernvorgang läuft der Motor  mit Normalgeschwindigkeit.
        /// </summary>
        public static string TYP_2894_1 {
            get {
                return ResourceManager.GetString("TYP_2894_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist während des  YF-Anlernvorgangs eine Störung aufgetreten.
        /// </summary>
        public static string TYP_2895_1 {
            get {
                return ResourceManager.GetString("TYP_2895_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YF-Anlernvorgang erfolgreich abgeschlossen.
        /// </summary>
        public static string TYP_2896_1 {
            get {
                return ResourceManager.GetString("TYP_2896_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saver hat behobenes Problem im aktuellen Zustand nicht gefunden.
        /// </summary>
        public static string TYP_2897_1 {
            get {
                return ResourceManager.GetString("TYP_2897_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Störung des Saver-Sets.
        /// </summary>
        public static string TYP_2898_1 {
            get {
                return ResourceManager.GetString("TYP_2898_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anstehende Hinweismeldung des Saver-Sets.
        /// </summary>
        public static string TYP_2899_1 {
            get {
                return ResourceManager.GetString("TYP_2899_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passive (nicht behebbare (=behobene) )Fehler liegen nicht an.
        /// </summary>
        public static string TYP_2900_1 {
            get {
                return ResourceManager.GetString("TYP_2900_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden des aktuellen Status bzw. der Anzeige.
        /// </summary>
        public static string TYP_2901_1 {
            get {
                return ResourceManager.GetString("TYP_2901_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusatzrelais schaltet bei Sollwertverlust (Info bis 5 s).
        /// </summary>
        public static string TYP_2902_1 {
            get {
                return ResourceManager.GetString("TYP_2902_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusatzrelais schaltet bei Sollwertverlust (nach >5 s).
        /// </summary>
        public static string TYP_2902_2 {
            get {
                return ResourceManager.GetString("TYP_2902_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusatzrelais schaltet bei Ist-Wert-Verlust (Info bis 5 s).
        /// </summary>
        public static string TYP_2903_1 {
            get {
                return ResourceManager.GetString("TYP_2903_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusatzrelais schaltet bei Ist-Wert-Verlust (nach >5 s).
        /// </summary>
        public static string TYP_2903_2 {
            get {
                return ResourceManager.GetString("TYP_2903_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to analog: 100=100?.
        /// </summary>
        public static string TYP_299_1 {
            get {
                return ResourceManager.GetString("TYP_299_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ventil verwendet.
        /// </summary>
        public static string TYP_299_2 {
            get {
                return ResourceManager.GetString("TYP_299_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Rückmeldung aus Steuerung ins DCU-Netzwerk!.
        /// </summary>
        public static string TYP_300_1 {
            get {
                return ResourceManager.GetString("TYP_300_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikation über DCU-Netzwerk.
        /// </summary>
        public static string TYP_300_2 {
            get {
                return ResourceManager.GetString("TYP_300_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnung, bevor man im Prozeß aktiv wird..
        /// </summary>
        public static string TYP_301_1 {
            get {
                return ResourceManager.GetString("TYP_301_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikation über Profibus.
        /// </summary>
        public static string TYP_301_2 {
            get {
                return ResourceManager.GetString("TYP_301_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnung, bevor man im Prozeß aktiv wird.
        /// </summary>
        public static string TYP_302_1 {
            get {
                return ResourceManager.GetString("TYP_302_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikation über Modbus.
        /// </summary>
        public static string TYP_302_2 {
            get {
                return ResourceManager.GetString("TYP_302_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnung, bevor man im Prozeß aktiv wird.
        /// </summary>
        public static string TYP_303_1 {
            get {
                return ResourceManager.GetString("TYP_303_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikation über Foundation Fieldbus.
        /// </summary>
        public static string TYP_303_2 {
            get {
                return ResourceManager.GetString("TYP_303_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnung, bevor man im Prozeß aktiv wird.
        /// </summary>
        public static string TYP_304_1 {
            get {
                return ResourceManager.GetString("TYP_304_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikation über HART.
        /// </summary>
        public static string TYP_304_2 {
            get {
                return ResourceManager.GetString("TYP_304_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ohne.
        /// </summary>
        public static string TYP_3047_1 {
            get {
                return ResourceManager.GetString("TYP_3047_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to analog: 100=100 %.
        /// </summary>
        public static string TYP_3048_1 {
            get {
                return ResourceManager.GetString("TYP_3048_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to analog: 1,000 =&gt; 1200 %.
        /// </summary>
        public static string TYP_3049_1 {
            get {
                return ResourceManager.GetString("TYP_3049_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ventil verwendet.
        /// </summary>
        public static string TYP_305_1 {
            get {
                return ResourceManager.GetString("TYP_305_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steuerung verwendet.
        /// </summary>
        public static string TYP_305_2 {
            get {
                return ResourceManager.GetString("TYP_305_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to keine Umschaltung (=0,55 V ~50 % OWEN).
        /// </summary>
        public static string TYP_3050_1 {
            get {
                return ResourceManager.GetString("TYP_3050_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to keine Umschaltung (=8 oder 3 mA ~50 % OWEN).
        /// </summary>
        public static string TYP_3051_1 {
            get {
                return ResourceManager.GetString("TYP_3051_1", resourceCulture);
            }
        }
    }
}
