/*
 * Builds a root scene node with a mod loader, a sun and a free-look camera as children, then lets
 * the caller add its own nodes. It then initializes GLFW and preloads the tree with the
 * command-line arguments, and creates the App with settings and an EnvUI. It pre-initializes and
 * initializes the App with the root, runs it, and shuts GLFW down afterwards. EnvUI enables ImGui
 * docking, and while a loading screen is drawing it hides the normal UI.
 */
global using Valdetor;
global using Ellatix.VulkanApi;
global using Ellatix.Numerics;
global using Ellatix.Logging;
global using KeyHash = valdetor.util.KeyHash;
using System;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using static Valdetor.BVR;
using Valdetor.Gui;
using Valdetor.UI;

namespace ValdetorEnv
{
    public static class EnvApp
    {
        public static int Run(
            string windowTitle,
            string appName,
            string[] args,
            Action<ScnEnv> addScene
        )
        {
            Constants.AppNameShort = appName;

            ScnEnv rootNode = new ScnEnv { name = nameof(ScnEnv) };
            // Each child is attached under the root and also stored in the matching root field
            // passed by ref to Aka.
            new ScnModLoader { name = "Mod Library" }.SubnodeOf(rootNode).Aka(ref rootNode.modLibrary);
            new ScnSun { name = "Sun" }.SubnodeOf(rootNode).Aka(ref rootNode.sun);
            new FreeLook(enabled: true) { name = nameof(FreeLook) }.SubnodeOf(rootNode).Aka(
                ref rootNode.freeLook
            );

            // The caller's nodes are added before GLFW starts, so they are already in the tree
            // when Preload runs.
            addScene(rootNode);

            if (!Glfw.Init())
                throw new Exception("Failed to initialize GLFW");
            rootNode.Preload(args);

            int exitCode;
            using (App app = new())
            {
                app.windowTitle = windowTitle;
                app.publicFilesDirectory = Constants.DocumentsFolderPath;

                App.Instance.settings = new ResourceManagement.SettingsManager();
                App.Instance.gameUI = new EnvUI();

                rootNode.PreInit(app);
                app.Init(rootNode);

                // The exit code is taken inside the using block, so the App is disposed before
                // GLFW is terminated.
                exitCode = app.Run();
            }

            Glfw.Terminate();
            return exitCode;
        }
    }
    public class EnvUI : UILogic
    {
        public override void DrawGui(bool drawGameUI = true, bool drawDebugUI = false)
        {
            if (!drawGameUI)
            {
                base.DrawGui(drawGameUI, drawDebugUI);
                return;
            }

            ModLibrary.Gui.ImGuiHelper.StartFrame();

            // A null Current gives null, which is not true, so the normal UI is drawn; a loader
            // that reports drawing hides game and debug UI for this frame.
            if (ModLibrary.Loading.Current?.DrawUi() == true)
            {
                base.DrawGui(false, false);
                return;
            }
            base.DrawGui(true, drawDebugUI);
        }
        
        protected override void PopulateUIData()
        {
            ImGui.GetIO().ConfigFlags |= ImGuiConfigFlags.DockingEnable;
        }
    }
}
