/*
 * Creates and owns the scene's shared rendering resources (textures, materials, lights and meshes)
 * and the mesh, billboard and skinned-mesh renderers built over them, and registers each renderer
 * with App's g-buffer, m-buffer, main and sun shadow passes. Init builds the resource sets first
 * and then the renderers that take them. It defers mod-defined mkII renderers and compositor
 * settings to ScnModLoader.RunOnceAfterLoaded callbacks. The node lifecycle overrides forward to
 * the base node and to each renderer, and Dispose detaches renderers from their passes before
 * disposing them and then the resource sets. It also registers ImGui debug panels, including a
 * child-node tree inspector with pop-out windows, and toggles the scene grid with the G key.
 */
using Ellatix.Core.Memory;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor;
using Valdetor.Rendering;
using Valdetor.Rendering.Billboards;
using Valdetor.Rendering.Std;
using Valdetor.UI;
using Valdetor.util;
using System.Collections.Generic;
using System.Linq;
using Valdetor.Rendering.Shadows;
using ModLibrary;
using ModLibrary.Valdetor;
using Ellatix.GlfwApi;

namespace ValdetorEnv
{
    /// <summary>
    /// Scene root node reached through the static Instance, which the constructor sets, so the most
    /// recently constructed ScnEnv is the one returned.
    /// </summary>
    public class ScnEnv : BFNode, ISingleton<ScnEnv>
    {
        public static ScnEnv Instance => ISingleton<ScnEnv>.Instance;
        
        
        #region Scene Root Nodes
        public ScnModLoader modLibrary;
        
        public ScnSun sun;
        public FreeLook freeLook;

        #endregion
        
        
        #region Standard Rendering Root Resources
        public TextureSet stdTextures;
        public MaterialSet<StdPbrPipeline.PbrParams> stdMaterials;
        public LightSet stdLights;
        /// <summary>
        /// The central mesh database.
        /// </summary>
        public MeshStorage stdMeshes;
        public StdMeshRendererMkII stdMeshRdrII;
        /// <summary>
        /// Holds mod-defined mkII renderers keyed by each definition's Hash. It is filled only
        /// after mods load, so it is empty during Init.
        /// </summary>
        public DictList<KeyHash, StdMeshRendererMkII> mkIIRenderers = new();
        public BillboardRenderer billboardRdr;
        public SkinnedMeshRenderer stdSkinnedMeshRdr;
        /// <summary>
        /// The grid debug drawing starts on; OnKeyEvt flips it with a bare G press.
        /// </summary>
        public SceneGrid sceneGrid = new SceneGrid() { drawDebug = true };

        /// <summary>
        /// Falls back to the default stdMeshRdrII when no mod renderer is registered under the key.
        /// A material naming an unknown renderer therefore still draws, but the result is null
        /// before Init has created stdMeshRdrII.
        /// </summary>
        public StdMeshRendererMkII GetMkIIRenderer(KeyHash rendererKey)
        {
            return mkIIRenderers.TryGetValue(rendererKey, out StdMeshRendererMkII rdr) ? rdr : stdMeshRdrII;
        }

        /// <summary>
        /// Maps a material index to its renderer: stdMaterials gives the material's renderer key,
        /// which is hashed and looked up as in GetMkIIRenderer. It requires stdMaterials to exist,
        /// so it can only be called after Init.
        /// </summary>
        public StdMeshRendererMkII ResolveRenderer(int matIndex)
            => GetMkIIRenderer(new KeyHash(stdMaterials.RendererKeyOf(matIndex)));
        #endregion

        public ScnEnv()
        {
            ISingleton<ScnEnv>.Instance = this;
        }

        public override void Init()
        {
            // The camera and the sun shadow pass's caster and receiver are fetched once and handed
            // to every renderer initialised below, so all of them share the same shadow map.
            Camera camera = View.GetCamera();
            var sunShadowPass = App.sunShadowPass;
            var shadowCaster = sunShadowPass.Caster;
            var shadowReceiver = sunShadowPass.Receiver;

            // The resource sets must exist before any renderer, because each renderer's Init takes
            // them as arguments.
            stdTextures = new TextureSet(512, 64, "stdTextures").BindDefaultSamplers();
            stdMaterials = new MaterialSet<StdPbrPipeline.PbrParams>("stdMaterials", 1024);
            stdLights = new LightSet("stdLights", 64);
            stdMeshes = new MeshStorage("stdMeshes", 1024 * 1024, 3 * 1024 * 1024, 8192).Init();

            // The g-buffer stage gets two shader pairs that share one vertex shader and differ
            // only in the fragment shader, a normal one and a highlight one.
            stdMeshRdrII = new StdMeshRendererMkII(stdMeshes, 512 * 1024)
                .UseComputeShaderSrc(new ShaderSource("Content/Shaders/stdmkII/stdmkII.comp"))
                .UseGbShaderSrcs(new ShaderSource("Content/Shaders/stdmkII/gbuffer/stdmkIIgb.vert", "Content/Shaders/stdmkII/gbuffer/stdmkIIgb.frag"), new ShaderSource("Content/Shaders/stdmkII/gbuffer/stdmkIIgb.vert", "Content/Shaders/stdmkII/gbuffer/stdmkIIgbhighlight.frag"))
                .UseMainShaderSrcs(new ShaderSource("Content/Shaders/stdmkII/stdmkIIpbr.vert", "Content/Shaders/stdmkII/stdmkIIpbr.frag"))
                .UseMBufferShaderSrcs(new ShaderSource("Content/Shaders/stdmkII/mbuffer/stdmkIImb.vert", "Content/Shaders/stdmkII/mbuffer/stdmkIImb.frag"))
                .Init(camera, stdTextures, stdMaterials, stdLights, shadowReceiver, shadowCaster);

            // The default mesh renderer always joins the m-buffer, unlike mod renderers, which
            // join it only when DrawsMBuffer is set.
            App.gbuffer.AddRenderer(stdMeshRdrII);
            App.mbuffer.AddRenderer(stdMeshRdrII);
            App.AddMainPassRenderer(stdMeshRdrII);
            // Registered as a shadow caster for both shadow fields, so every draw of this renderer
            // also feeds the sun shadow map, as does the skinned renderer below.
            App.sunShadowPass.AddCaster(stdMeshRdrII, ShadowFields.Both);

            // The billboard renderer takes no material set and no shadow caster, and it is
            // registered only with the g-buffer and the main pass, so it casts no sun shadows.
            billboardRdr = new BillboardRenderer(stdTextures, instanceCapacity: 16384)
                .UseComputeShaderSrc(new ShaderSource("Content/Shaders/billboard/billboard.comp"))
                .UseGbShaderSrcs(new ShaderSource("Content/Shaders/billboard/gbuffer/billboardgb.vert", "Content/Shaders/billboard/gbuffer/billboardgb.frag"), new ShaderSource("Content/Shaders/billboard/gbuffer/billboardgb.vert", "Content/Shaders/billboard/gbuffer/billboardgbhighlight.frag"))
                .UseMainShaderSrcs(new ShaderSource("Content/Shaders/billboard/billboard.vert", "Content/Shaders/billboard/billboard.frag"))
                .Init(camera, stdTextures, stdLights, shadowReceiver);
            App.gbuffer.AddRenderer(billboardRdr);
            App.AddMainPassRenderer(billboardRdr);

            // Other mods will write into this and the renderer will build and draw from it
            SkinnedMeshStorage skMeshes = new SkinnedMeshStorage("SkinnedMeshStorage", 500000, 300).Init();
            // The instance storage is created over the skinned mesh storage, so the skinned
            // renderer reaches both through the single armatures object it is given.
            SkinnedMeshInstancesStorage armatures = new SkinnedMeshInstancesStorage("ArmatureStorage", skMeshes, 256, 512).Init();
            
            stdSkinnedMeshRdr = new SkinnedMeshRenderer(armatures)
                .Init(camera, stdTextures, stdMaterials, stdLights, shadowReceiver, shadowCaster);
            App.gbuffer.AddRenderer(stdSkinnedMeshRdr);
            App.AddMainPassRenderer(stdSkinnedMeshRdr);
            App.sunShadowPass.AddCaster(stdSkinnedMeshRdr, ShadowFields.Both);

            
            // Build any mkII renderer instances described by mods.
            ScnModLoader.RunOnceAfterLoaded += () =>
            {
                // Each definition is handled on its own: a null entry or a failed CreateRenderer
                // is logged and skipped, so one bad mod asset does not stop the others.
                foreach (StdMkIIRendererDefinitionValue rdrDef in ModLoader.GetAll<StdMkIIRendererDefinitionValue>())
                {
                    if (rdrDef == null)
                    {
                        Log.Error("Failed to load StdMkIIRendererDefinitionValue from mod data.");
                        continue;
                    }

                    // The renderer is created over the shared stdMeshes, so mod renderers draw
                    // from the same mesh database as the default one.
                    StdMeshRendererMkII mkrRdr = rdrDef.CreateRenderer(stdMeshes);
                    if (mkrRdr == null)
                    {
                        Log.Error($"Failed to create renderer from definition {rdrDef.Id}");
                        continue;
                    }

                    // The renderer is registered under the definition's Hash, which is the key
                    // that GetMkIIRenderer and ResolveRenderer look up.
                    mkIIRenderers.Add(rdrDef.Hash, mkrRdr);
                    mkrRdr.Init(View.GetCamera(), stdTextures, stdMaterials, stdLights, App.sunShadowPass.Receiver, App.sunShadowPass.Caster);
                    // It is built here because the Build override builds only the three standard
                    // renderers, not those in mkIIRenderers.
                    mkrRdr.Build();

                    App.gbuffer.AddRenderer(mkrRdr);
                    if (mkrRdr.DrawsMBuffer)
                        App.mbuffer.AddRenderer(mkrRdr);
                    App.AddMainPassRenderer(mkrRdr);
                    App.sunShadowPass.AddCaster(mkrRdr, ShadowFields.Both);
                }
            };

            // Apply the compositor settings asset once the mods are loaded, and again on each settings reload.
            ScnModLoader.RunOnceAfterLoaded += () =>
            {
                // The first apply skips the reload. After that the compositor's ReloadSettings
                // delegate is replaced, so every later settings reload re-reads the asset before
                // applying it.
                ApplyCompositorSettings(reload: false);
                App.Compositor.ReloadSettings = () =>
                {
                    ApplyCompositorSettings(reload: true);
                };
            };

            // Panel keys are the UILogic prefix plus a name, and Dispose unregisters the same
            // concatenated strings, so any rename must change both places.
            App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Rendering", DrawRenderingDebugPanel);
            App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Lights", stdLights.DrawImGUI);
            
            App.Instance.gameUI.RegisterPanel(UILogic.Window + "App Nodes", DrawNodeInspector);
            
            base.Init(); // Don't init anything before this, unless you don't need it.

            BVR.Window.OnKey += OnKeyEvt;
        }

        /// <summary>
        /// Applies the first loaded <c>CompositorSettingsAsset</c>, if any, to the compositor.
        /// With <paramref name="reload"/> the asset is reloaded first.
        /// </summary>
        private void ApplyCompositorSettings(bool reload)
        {
            // Only the first loaded asset is applied; with several, the rest are ignored, and with
            // none the method warns and leaves the compositor unchanged.
            CompositorSettingsAsset asset = ModLoader.GetAll<CompositorSettingsAsset>().FirstOrDefault();
            if (asset == null)
            {
                Log.Warning("No CompositorSettings asset loaded; the compositor keeps its built-in defaults.");
                return;
            }

            if (reload)
            {
                ModLoader.Reload(asset);
            }

            asset.ApplyTo(App.Compositor);
        }
        
        /// <summary>
        /// Only key presses count, so repeats and releases are ignored. The mods value must be
        /// exactly zero: for example, Shift+G has a nonzero mods value and does nothing.
        /// </summary>
        private void OnKeyEvt(GlfwWindow window, GlfwKey key, int scancode, GlfwKeyAction action, GlfwModifier mods)
        {
            if (action != GlfwKeyAction.Press)
                return;
            if (key == GlfwKey.G && mods == 0)
            {
                sceneGrid.drawDebug = !sceneGrid.drawDebug;
            }

        }

        /// <summary>
        /// The renderers are null-checked because Build may run on a node whose Init has not
        /// created them.
        /// </summary>
        public override void Build()
        {
            stdMeshRdrII?.Build();
            billboardRdr?.Build();
            stdSkinnedMeshRdr?.Build();
            base.Build();
        }
        
        /// <summary>
        /// The base node is cleared first, then the mod renderers, then the standard ones.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            
            mkIIRenderers.Values.ForEach(rdr => rdr.Clear());
            stdSkinnedMeshRdr?.Clear();
            stdMeshRdrII?.Clear();
            billboardRdr?.Clear();
        }

        /// <summary>
        /// Teardown order: the delegate is cleared, the panels are unregistered, and the base node
        /// is disposed. Each renderer is then removed from every pass it joined and disposed, and
        /// the resource sets go last because the renderers were initialised over them.
        /// </summary>
        public override void Dispose()
        {
            // Drop the compositor delegate first — it captures this instance.
            if (App.Compositor != null)
            {
                App.Compositor.ReloadSettings = null;
            }

            // Panels
            App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Rendering");
            App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Lights");
            App.Instance.gameUI.UnregisterPanel(UILogic.Window + "App Nodes");
            
            
            base.Dispose();

            // Each mod renderer goes through the same steps as RemoveRenderer: it leaves the
            // shadow, main, m-buffer and g-buffer passes, then is disposed.
            mkIIRenderers.Values.ForEach(rdr =>
            {
                App.sunShadowPass?.RemoveCaster(rdr);
                App?.RemoveMainPassRenderer(rdr);
                App.mbuffer?.RemoveRenderer(rdr);
                App.gbuffer?.RemoveRenderer(rdr);
                rdr.Dispose();
            });
            
            App.sunShadowPass?.RemoveCaster(stdMeshRdrII);
            App?.RemoveMainPassRenderer(stdMeshRdrII);
            App.mbuffer?.RemoveRenderer(stdMeshRdrII);
            App.gbuffer?.RemoveRenderer(stdMeshRdrII);
            stdMeshRdrII?.Dispose();
            
            // The skinned renderer was never added to the m-buffer, so it is removed only from the
            // passes it joined.
            App.sunShadowPass?.RemoveCaster(stdSkinnedMeshRdr);
            App?.RemoveMainPassRenderer(stdSkinnedMeshRdr);
            App.gbuffer?.RemoveRenderer(stdSkinnedMeshRdr);
            stdSkinnedMeshRdr?.Dispose();
            
            App?.RemoveMainPassRenderer(billboardRdr);
            App.gbuffer?.RemoveRenderer(billboardRdr);
            billboardRdr?.Dispose();


            // The resource sets are disposed only after every renderer that referenced them is
            // gone.
            stdTextures?.Dispose();
            stdMaterials?.Dispose();
            stdLights?.Dispose();
            stdMeshes?.Dispose();
        }
        
        /// <summary>
        /// The base node regenerates first, then every renderer, mod ones included, is rebuilt.
        /// </summary>
        public override void OnFrameRegen()
        {
            base.OnFrameRegen();

            mkIIRenderers.Values.ForEach(rdr => rdr.Rebuild());
            stdSkinnedMeshRdr?.Rebuild();
            stdMeshRdrII?.Rebuild();
            billboardRdr?.Rebuild();
        }

        public override void EarlyUpdate(float dt)
        {
            base.EarlyUpdate(dt);
            // Skinned poses are advanced here each frame, separately from the renderer's Sync
            // call.
            stdSkinnedMeshRdr?.UpdatePoses();
        }

        public override void Sync()
        {
            base.Sync();
            
            // Lights are synced before the renderers, which were initialised with this light set.
            stdLights?.Sync();
            stdMeshRdrII?.Sync();
            billboardRdr?.Sync();
            
            mkIIRenderers.Values.ForEach(rdr => rdr.Sync());
            stdSkinnedMeshRdr?.Sync();
        }

        public override void Render(CommandBuffer cmd, Camera camera)
        {
            // The grid is recorded into the command buffer before the child nodes render.
            sceneGrid.Draw(cmd);
            base.Render(cmd, camera);
        }
        
        private void DrawRenderingDebugPanel()
        {
            // This panel exists only after Init registers it, by which point these fields are set.
            stdMeshes.OnImGui();
            // Standard
            stdMeshRdrII.OnImGUI();
            foreach (StdMeshRendererMkII rdr in mkIIRenderers.Values)
            {
                rdr.OnImGUI();
            }
            
            billboardRdr.OnImGUI();
        }
        
        private BFNode uiSelectedNode;
        /// <summary>
        /// Maps every node seen by the inspector to whether it is popped out into its own window.
        /// Entries are added lazily by UINode.
        /// </summary>
        private readonly Dictionary<BFNode, bool> uiNodesPopout = new(256);
        private unsafe void DrawNodeInspector()
        {
            // ImGui requires End to be called whatever Begin returns, which is why End runs
            // unconditionally below.
            bool uiPanelOpen = ImGui.Begin("App Node Inspector"u8);
            if (ImGui.BeginTable("##split"u8, 2, ImGuiTableFlags.Resizable | ImGuiTableFlags.BordersInnerV))
            {
                ImGui.TableSetupColumn("##nodes"u8);
                ImGui.TableSetupColumn("##selNodePanel"u8, ImGuiTableColumnFlags.WidthStretch);
                
                ImGui.TableNextColumn();
            
                UINode(this, ref uiSelectedNode);
                
                ImGui.TableNextColumn();

                if (uiSelectedNode != null)
                {
                    // A popped-out node is not also drawn in the side panel; the user is told to
                    // unpop it instead.
                    if (uiNodesPopout.TryGetValue(uiSelectedNode, out bool isPopOut) && isPopOut)
                    {
                        ImGui.Text("This node is popped out.\nRight click the node in the tree or close the window to return it.");
                    }
                    else
                    {
                        ImGui.Text(uiSelectedNode.name);
                        bool panelVisible = uiSelectedNode.DrawNodeDebugUI();
                        
                        // When the node's debug UI reports it is no longer visible, the selection
                        // is cleared.
                        if (!panelVisible)
                            uiSelectedNode = null;
                    }
                }

                ImGui.EndTable();
            }
            
            ImGui.End();

            // When Begin returns false, every known node's pop-out is drawn here, separately from
            // the tree walk above.
            if (!uiPanelOpen)
            {
                foreach (BFNode node in uiNodesPopout.Keys)
                {
                    UINodePop(node);
                }
            }
        }

        /// <summary>
        /// (Re)build StdMkII renderers described as <see cref="StdMkIIRendererDefinitionValue"/>
        /// mod-data assets into <see cref="mkIIRenderers"/>.
        /// </summary>
        private void ReloadOptionalMkIIRenderers()
        {
            // Does the same work as the first RunOnceAfterLoaded callback in Init: it builds,
            // initialises and registers each valid definition's renderer.
            foreach (StdMkIIRendererDefinitionValue rdrDef in ModLoader.GetAll<StdMkIIRendererDefinitionValue>())
            {
                if (rdrDef == null)
                {
                    Log.Error("Failed to load StdMkIIRendererDefinitionValue from mod data.");
                    continue;
                }

                StdMeshRendererMkII mkrRdr = rdrDef.CreateRenderer(stdMeshes);
                if (mkrRdr == null)
                {
                    Log.Error($"Failed to create renderer from definition {rdrDef.Id}");
                    continue;
                }

                mkIIRenderers.Add(rdrDef.Hash, mkrRdr);
                mkrRdr.Init(View.GetCamera(), stdTextures, stdMaterials, stdLights, App.sunShadowPass.Receiver, App.sunShadowPass.Caster);
                mkrRdr.Build();

                App.gbuffer.AddRenderer(mkrRdr);
                if (mkrRdr.DrawsMBuffer)
                    App.mbuffer.AddRenderer(mkrRdr);
                App.AddMainPassRenderer(mkrRdr);
                App.sunShadowPass.AddCaster(mkrRdr, ShadowFields.Both);
            }
        }

        /// <summary>
        /// Applies the compositor settings and hooks their reload.
        /// </summary>
        private void UpdateAdvancedSettingsFromModData()
        {
            // Does the same as the second RunOnceAfterLoaded callback: it applies the settings
            // once, then hooks the compositor reload.
            ApplyCompositorSettings(reload: false);
            App.Compositor.ReloadSettings = () =>
            {
                ApplyCompositorSettings(reload: true);
            };
        }

        /// <summary>
        /// Removes a renderer from all passes and disposes it.
        /// </summary>
        private void RemoveRenderer(StdMeshRendererMkII rdr)
        {
            // The renderer leaves each pass before it is disposed, so no pass holds a disposed
            // renderer.
            App.sunShadowPass?.RemoveCaster(rdr);
            App?.RemoveMainPassRenderer(rdr);
            App.mbuffer?.RemoveRenderer(rdr);
            App.gbuffer?.RemoveRenderer(rdr);
            rdr.Dispose();
        }

        /// <summary>
        /// Draws the node's popped-out window, if it is popped out.
        /// </summary>
        private unsafe void UINodePop(BFNode node)
        {
            // The indexer needs the node already in uiNodesPopout. UINode adds it before calling,
            // and DrawNodeInspector passes only existing keys.
            bool isOpen = uiNodesPopout[node];
            if (isOpen)
            {
                ImGui.SetNextWindowSize(new float2(300f, 400f), ImGuiCond.FirstUseEver);
                ImString windowName = new ImString(0, 1);
                windowName.AppendFormatted(node.name);
                ImGui.Begin(windowName, ref isOpen);
                // The window closes either through its close button, which clears isOpen, or when
                // DrawNodeDebugUI returns false; the result is stored back so it persists across
                // frames.
                isOpen &= node.DrawNodeDebugUI();
                ImGui.End();
            }

            uiNodesPopout[node] = isOpen;
        }

        private void UINode(BFNode node, ref BFNode uiSelected)
        {
            ImGuiTreeNodeFlags nodeFlags = ImGuiTreeNodeFlags.OpenOnArrow | ImGuiTreeNodeFlags.OpenOnDoubleClick | ImGuiTreeNodeFlags.DefaultOpen;
            // Childless nodes get the Leaf flag, so they show no expand arrow.
            if (node.Nodes.Count() == 0)
            {
                nodeFlags |= ImGuiTreeNodeFlags.Leaf;
            }

            if (node == uiSelected)
            {
                nodeFlags |= ImGuiTreeNodeFlags.Selected;
            }
            
            if (!uiNodesPopout.ContainsKey(node))
            {
                uiNodesPopout.Add(node, false);
            }
            // A node's pop-out window is drawn while the tree is walked, just before its tree
            // item.
            UINodePop(node);

            // A null name shows as "Unnamed Node" here, but the side panel and pop-out title use
            // node.name directly.
            if (ImGui.TreeNodeEx(node.name ?? "Unnamed Node", nodeFlags))
            {
                if (ImGui.IsItemClicked(0)) // Left click
                {
                    uiSelected = node;
                }
                if (ImGui.IsItemClicked(1)) // Right click
                {
                    // A right click toggles the pop-out state: for example, false becomes true,
                    // and the next UINodePop call opens the window.
                    uiNodesPopout[node] = uiNodesPopout[node] ? false : true;
                }

                foreach (BFNode child in node.Nodes)
                {
                    UINode(child, ref uiSelected);
                }
                ImGui.TreePop();
            }
            else
            {
                // A collapsed node still handles clicks, but its children are not walked, so their
                // pop-outs are not drawn from this branch.
                if (ImGui.IsItemClicked(0)) // Left click
                {
                    uiSelected = node;
                }
                if (ImGui.IsItemClicked(1)) // Right click
                {
                    uiNodesPopout[node] = uiNodesPopout[node] ? false : true;
                }
            }
        }
    }
}
