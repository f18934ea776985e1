using System;
using System.Collections.Generic;
using System.Xml;

namespace GPAMonitorGUI
{
    public partial class OpenDlg
    {
        /// <summary>
        /// Drops from every HUD metric list of the configuration ("uri,name;uri,name", groups
        /// joined by ':') the metrics that are no longer supported.
        /// </summary>
        private void HackHUDMetricList(XmlDocument in_xmlDoc)
        {
            HashSet<string> supported = new HashSet<string>();
            foreach (MetricInfo metric in ProfilesDlg.m_supportedMetrics)
            {
                supported.Add(metric.uri);
            }
            foreach (string tag in new string[] { "HUDMetrics", "allHUDMetricsInAllGroups" })
            {
                foreach (XmlNode node in in_xmlDoc.GetElementsByTagName(tag))
                {
                    string[] groups = node.InnerText.Split(':');
                    for (int g = 0; g < groups.Length; g++)
                    {
                        List<string> kept = new List<string>();
                        foreach (string entry in groups[g].Split(';'))
                        {
                            // The uri is the text before the first comma. An entry with no comma
                            // is compared as a whole.
                            if (supported.Contains(entry.Split(',')[0]))
                            {
                                kept.Add(entry);
                            }
                        }
                        // The number and order of groups never change, so each group still lines
                        // up by position with the group names. A group left with no metrics
                        // becomes empty but keeps its slot.
                        groups[g] = string.Join(";", kept.ToArray());
                    }
                    node.InnerText = string.Join(":", groups);
                }
            }
        }
    }
}
