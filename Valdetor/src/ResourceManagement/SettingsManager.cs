/*
 * Loads, saves and applies settings panels, each stored as a child element of a "Settings" root in
 * Settings.xml under the app's public files directory. Every registered panel has a working copy
 * in panels and a clone in displayPanels, which the game UI draws. Saves write the display copies'
 * XML to the file, then both lists are reloaded from it before OnApply runs. A single-panel save
 * replaces only that panel's element, while SaveAndApply rewrites the whole file. Most failures
 * are logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valdetor;
using Valdetor.UI;
using valdetor.util;
using valdetor.util.Containers.SingleLinkedList;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;
using XElement = System.Xml.Linq.XElement;
using XDocument = System.Xml.Linq.XDocument;
using XDeclaration = System.Xml.Linq.XDeclaration;

namespace ResourceManagement
{
    public class SettingsManager
    {
        public string SettingsFilePath => Path.Combine(SettingsFileDir, "Settings.xml");
        public string SettingsFileDir => Path.Combine(App.Instance.publicFilesDirectory, "Settings");

        /// <summary>
        /// Holds the registered panels; every reload feeds them from the same file as their display
        /// clones.
        /// </summary>
        private SingleLinkedList<SettingsPanel> panels = new SingleLinkedList<SettingsPanel>();
        private SingleLinkedList<SettingsPanel> displayPanels = new SingleLinkedList<SettingsPanel>();

        /// <summary>
        /// Both lists are empty at construction, so this load only parses the file; each panel
        /// receives its stored values later, in AddSettingsPanel.
        /// </summary>
        public SettingsManager()
        {
            if (SettingsFilePath.NotNullOrEmpty() && Path.Exists(SettingsFilePath))
            {
                LoadFromXML(SettingsFilePath);
            }
        }

        public void AddSettingsPanel(SettingsPanel settingsPanel)
        {
            panels.Add(settingsPanel);
            // Order matters: stored values are loaded first, then the panel is written back, which
            // adds its element the first time, and only then is the display clone made.
            if (File.Exists(SettingsFilePath))
            {
                try
                {
                    var storedRoot = XDocument.Load(SettingsFilePath).Root;
                    if (storedRoot != null) settingsPanel.LoadSettingsFromXML(storedRoot);
                }
                catch (Exception ex)
                {
                    Log.Error($"GameSettings: Failed to load settings: {ex.Message}");
                }
            }
            SaveSettingsPanelXML(settingsPanel);
            var displayPanel = settingsPanel.Clone(SettingsFilePath);
            displayPanels.Add(displayPanel);

            // The UI key is UILogic.SettingsPanel followed by the label, and the clone's DrawGui
            // is what gets drawn.
            App.Instance.gameUI.RegisterPanel(UILogic.SettingsPanel + settingsPanel.label, displayPanel.DrawGui);
        }

        public bool ExportSettings(string _path)
        {
            try
            {
                if (string.IsNullOrEmpty(SettingsFilePath) || !System.IO.File.Exists(SettingsFilePath))
                {
                    return false;
                }

                var dir = System.IO.Path.GetDirectoryName(_path);
                if (!string.IsNullOrEmpty(dir))
                {
                    System.IO.Directory.CreateDirectory(dir);
                }

                // With overwrite set to false, an existing destination makes File.Copy throw
                // IOException, which the catch turns into false.
                System.IO.File.Copy(SettingsFilePath, _path, false);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Copy failed: {ex.Message}");
                return false;
            }

        }

        public bool SaveSettingsPanelXML(SettingsPanel panel)
        {
            // This sits outside the try, so a failure here propagates instead of returning false.
            Directory.CreateDirectory(SettingsFileDir);

            try
            {
                XDocument doc;
                XElement root;

                if (File.Exists(SettingsFilePath))
                {
                    doc = XDocument.Load(SettingsFilePath);
                    root = doc.Root;
                }
                else
                {
                    root = new XElement("Settings");
                    doc = new XDocument(
                        new XDeclaration("1.0", "utf-8", null),
                        root
                    );
                }
                var panelElement = panel.SaveSettingsToXML();
                // Removes the first element with the panel's element name and then appends the new
                // one, so a replaced panel moves to the end of the file: Audio, Video becomes
                // Video, Audio after saving Audio.
                var existing = root.Element(panelElement.Name);
                existing?.Remove();
                root.Add(panelElement);

                doc.Save(SettingsFilePath);
            }
            catch (Exception ex)
            {
                Log.Error($"GameSettings: Failed to save settings: {ex.Message}");
                return false;
            }
            return true;
        }

        public bool SaveAndApply()
        {
            try
            {
                // The root is built only from displayPanels, so elements for panels that were
                // never registered are dropped from the file.
                var root = new XElement("Settings");
                foreach (var panel in displayPanels)
                {
                    root.Add(panel.SaveSettingsToXML());
                }

                var doc = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    root
                );

                doc.Save(SettingsFilePath);
            }
            catch (Exception ex)
            {
                Log.Error($"GameSettings: Failed to save settings: {ex.Message}");
                return false;
            }


            // Reloads both lists from the file just written so the working copies match it;
            // LoadFromXML's result is ignored here.
            LoadFromXML(SettingsFilePath);
            Apply();
            return true;
        }

        private bool LoadFromXML(string _settingsFilePath)
        {
            try
            {
                var doc = XDocument.Load(_settingsFilePath);
                var root = doc.Root;
                if (root == null) return false;

                foreach (var panel in panels)
                {
                    panel.LoadSettingsFromXML(root);
                }
                foreach (var panel in displayPanels)
                {
                    panel.LoadSettingsFromXML(root);
                }

            }
            catch (Exception ex)
            {
                Log.Error($"GameSettings: Failed to load settings: {ex.Message}");
                return false;
            }

            return true;
        }

        public void Apply()
        {
            foreach (var panel in displayPanels)
                panel.OnApply();
        }

        public void ResetToDefault()
        {
            foreach (var panel in displayPanels)
                panel.ResetToDefault();

            SaveAndApply();
        }


        public bool ApplyPanel(string label)
        {
            // Labels are matched exactly, and with duplicate labels the first match wins.
            var panel = displayPanels.FirstOrDefault(p => p.label == label);
            if (panel == null) return false;

            if (!SaveSettingsPanelXML(panel)) return false;

            // Only this panel's element was rewritten, but every panel in both lists is reloaded
            // from the file.
            LoadFromXML(SettingsFilePath);

            panel.OnApply();
            return true;
        }

        public void ResetPanel(string label)
        {
            var panel = displayPanels.FirstOrDefault(p => p.label == label);
            // An unknown label returns silently; otherwise the display copy is reset and then
            // saved and applied through ApplyPanel.
            if (panel == null) return;

            panel.ResetToDefault();
            ApplyPanel(label);

        }


        /// <summary>
        /// A null label includes every display panel; a label that matches none gives an empty
        /// Settings root. The file is not read or written.
        /// </summary>
        public XElement BuildSettingsXML(string onlyPanelLabel = null)
        {
            var root = new XElement("Settings");
            foreach (var panel in displayPanels)
            {
                if (onlyPanelLabel == null || panel.label == onlyPanelLabel)
                    root.Add(panel.SaveSettingsToXML());
            }
            return root;
        }

        public void LoadDisplayPanelsFromXML(XElement root)
        {
            foreach (var panel in displayPanels)
            {
                panel.LoadSettingsFromXML(root);
            }
        }

        /// <summary>
        /// Only clears both lists; nothing is saved.
        /// </summary>
        public void Dispose()
        {
            panels.Clear();
            displayPanels.Clear();
        }
    }
}
