/*
 * Plays the game through Program's static entry points: every test starts from Game.NewGame, which
 * loads the starting-state XML into Program's model, then moves the hero or adds objects and runs
 * simulation frames paced by real time. Results are read from the model or from WinForms controls
 * found by type, by name or through private fields by reflection. GamePlayTests follows whole
 * flows through the game's windows, and GameRuleTests checks single rules such as prices, bag
 * capacity, air, weapon hits and the shark cap. Both dispose every open form after each test, and
 * tests that set Program's private static fields put them back to null in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FensaLix;
using FinalProject;
using FinalProject.UserControls;
using Microsoft.Xna.Framework;
using SliderWithTextBox;
using UWBGL_XNA_Lib13;
using Xunit;

// The game keeps its model in Program's static fields, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts and runs the game the way Program and the main form's timer do, below their message
    /// boxes.
    /// </summary>
    internal static class Game
    {
        /// <summary>
        /// A difficulty past Hard: RandomlyGenerateShark spawns no sharks on it, which keeps the
        /// tests that are not about spawning free of chance.
        /// </summary>
        public const eGameDifficulty NoSharks = (eGameDifficulty)2;

        /// <summary>
        /// A new game as Program.DoNewGame makes it once its questions are answered.
        /// </summary>
        public static Model NewGame(eGameDifficulty difficulty)
        {
            // The starting-state file is named by a relative path, so it must be found from the
            // test run's working directory; a failed load fails the test.
            Assert.True(Program.DoLoadGame("scubaDudeOriginalState.xml"));
            // The model is read back after loading because a load puts a new model in Program:
            // ASavedGameLoadsBack sees a different hero after loading.
            Model model = Program.getModel();
            model.tempAddToLevel();
            // Saved games carry a difficulty, as ASavedGameLoadsBack shows through the
            // dive-computer label, so the test's difficulty is set after loading to override the
            // file's.
            model.GameDifficulty = difficulty;
            return model;
        }

        /// <summary>
        /// Runs frames for about the given seconds, or until done says to stop.
        /// </summary>
        public static void Run(Model model, double seconds, Action eachFrame = null, Func<bool> done = null)
        {
            // Stops when the time is up or done returns true; done is checked before each frame,
            // so a condition that already holds runs no frames.
            for (Stopwatch watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < seconds && (done == null || !done());)
            {
                // Each frame waits about 20 ms first, so a 0.1-second run is at most about five
                // frames.
                Thread.Sleep(20);
                // eachFrame runs before the update, so input it gives, such as a move, counts in
                // that same frame.
                if (eachFrame != null)
                    eachFrame();
                model.updateSimulation();
            }
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Searches depth first, including the children of controls that already matched;
            // parent itself is never yielded.
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T below in All<T>(child))
                    yield return below;
            }
        }

        public static T Named<T>(Control parent, string name) where T : Control
        {
            // Searches all levels below parent, and Single throws unless exactly one control has
            // that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            // Passing a Type reads a static field with no instance; otherwise the field is looked
            // up on the object's runtime type. A private field declared only on a base class is
            // not found there, and the GetValue call then throws.
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner is Type ? null : owner);
        }

        /// <summary>
        /// The item buttons of one of the store's tabs: 0 buy, 1 sell, 2 recover.
        /// </summary>
        public static List<Button> StoreButtons(StoreWindow store, int tab)
        {
            TabControl tabs = All<TabControl>(store).Single();
            // The tab is selected before its buttons are collected, as a player would do before
            // clicking.
            tabs.SelectedIndex = tab;
            // Buttons come in control-collection order; the tests take index 0 as the tab's first
            // item.
            return All<Button>(tabs.TabPages[tab]).ToList();
        }

        public static void Slide(SliderWithTextBoxControl slider, double fraction)
        {
            TrackBar bar = All<TrackBar>(slider).Single();
            // The position is the fraction of Maximum, truncated to an int.
            bar.Value = (int)(bar.Maximum * fraction);
            // Setting Value does not raise Scroll, so OnScroll is invoked to make the slider react
            // as it does to a drag.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { EventArgs.Empty });
        }

        public static Coin NewCoin(eCollectibleCondition condition, int level)
        {
            return new Coin(Vector3.Zero, 2, "Coin", condition, level);
        }

        public static Knife NewKnife() { return new Knife(new Vector3(3.5f, -7, 0), 8); }

        public static SpearGun NewSpearGun() { return new SpearGun(new Vector3(3.5f, -7, 0), 10, true); }
    }

    public class GamePlayTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so this runs once
        /// per test.
        /// </summary>
        public void Dispose()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // Runs once the forms are gone, so no label from this test's forms is the last one
            // handed to addEchoTextBox.
            N_Utility.addEchoTextBox(null);
        }

        [Fact]
        public void ANewGameHasItsWallsStoryStoreAndMainWindow()
        {
            Model model = Game.NewGame(eGameDifficulty.Hard);

            // The starting file holds 14 walls; ASpearKillsTheSharkItHitsAndStopsAtAWall expects
            // the same count after a spear hits a wall.
            Assert.Equal(14, model.WorldObjectsXML.OfType<Wall>().Count());
            Assert.NotEqual("", model.getStory());
            Inventory stock = model.BoatXML.Inventory;
            Assert.Equal(new[] { "Knife", "SpearGun", "AirTank", "BoardingPass" },
                         Enumerable.Range(0, stock.getItemCount()).Select(i => stock.getItem(i).getName()));

            FinalProjectMainForm form = new FinalProjectMainForm();
            form.Show();
            // The form's displays are refreshed explicitly before they are read.
            form.updateUI();
            form.updateSceneDropDown();
            // On Hard the dive computer is the plain one with its time-left box hidden;
            // ASavedGameLoadsBack shows the Pro version on Easy.
            Assert.Equal("Dive Computer", Game.Named<Label>(form, "_lblDiveComputer").Text);
            Assert.False(Game.Named<TextBox>(form, "_tbDiveTimeLeft").Visible);
            // 5 is the bag's capacity, matching TheBagRefusesASixthCoin.
            Assert.Equal("0/5", Game.Named<TextBox>(form, "_tbCollectableItems").Text);
            // The object-editor drop-down has one entry per child of the scene root.
            Assert.Equal(model.getSceneRoot().numChildren(), Game.Named<ComboBox>(form, "_ddObjectEditor").Items.Count);
        }

        [Fact]
        public void TheDiverStopsAtAWallAndTheCloseUpFollowsHim()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            // moveLeft is applied before every frame of the 0.8-second run, at most about 40
            // frames.
            Game.Run(model, 0.8, () => hero.moveLeft(25f));

            // The rock wall's face is at x = -75.
            Assert.True(hero.Position.X < -55);
            // The hero's bounds reach past his position: the left edge must rest against the face,
            // between -75.5 and -70, while the position only needs to be left of -55.
            Assert.InRange(model.getHeroBounds().getMin().X, -75.5f, -70f);
            // The close-up view box's centre stays within 1 unit of the hero's X.
            Assert.InRange(model.getZoomedInViewBox().getCenter().X, hero.Position.X - 1, hero.Position.X + 1);
        }

        [Fact]
        public void AirDrainsUnderWaterFillsAtTheSurfaceAndRunningOutDrowns()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();

            // The hero starts under water, so 0.3 seconds uses air and starts the dive clock.
            Game.Run(model, 0.3);
            Assert.True(hero.Air < hero.AirMax);
            Assert.True(hero.getDiveTime() > TimeSpan.Zero);

            // At y = 65 the hero counts as at the surface, and one 0.1-second run refills the air
            // to AirMax and resets the dive time.
            hero.Position = new Vector3(-50, 65, 0);
            Game.Run(model, 0.1);
            Assert.Equal(hero.AirMax, hero.Air);
            Assert.Equal(TimeSpan.Zero, hero.getDiveTime());

            // Losing all of AirMax at once kills the hero right away, without a frame.
            hero.decreaseAir(hero.AirMax);
            Assert.False(hero.IsAlive);
            Stopwatch watch = Stopwatch.StartNew();
            // No simulation frames run here; the loop only pumps Windows messages until the dying
            // ends, giving up after 5 seconds so a hang fails the range check below instead of
            // looping forever.
            while (!hero.IsDoneDying() && watch.Elapsed.TotalSeconds < 5)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Dying is expected to take at least 2.8 seconds.
            Assert.InRange(watch.Elapsed.TotalSeconds, 2.8, 5);
        }

        [Fact]
        public void TouchingACoinPutsItInTheBag()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            // Single requires exactly one coin at (-10, 30) in the starting file.
            Coin coin = model.CollectiblesXML.OfType<Coin>().Single(c => c.PivotXML.Equals(new Vector3(-10, 30, 0)));
            hero.Position = coin.PivotXML;

            Game.Run(model, 0.1);

            // The same coin object, not a copy, becomes the bag's first item and leaves the
            // world's collectibles.
            Assert.Same(coin, hero.Bag.getItem(0));
            Assert.DoesNotContain(coin, model.CollectiblesXML);
            BagWindow bag = new BagWindow();
            bag.ini(hero);
            // The bag window shows the one coin as the single control of its table.
            Assert.Single(Game.All<TableLayoutPanel>(bag).Single().Controls);
        }

        [Fact]
        public void TheBoatOpensTheStoreWhereCoinsSellAndGearIsBought()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            hero.addCollectible(Game.NewCoin(eCollectibleCondition.Mint, 1));
            // (10, 64) is at the boat.
            hero.Position = new Vector3(10, 64, 0);

            // Runs up to 0.1 seconds, stopping as soon as the boat's store is open.
            Game.Run(model, 0.1, done: () => model.BoatXML.InStoreXML);

            StoreWindow store = Application.OpenForms.OfType<StoreWindow>().Single();
            // The store pauses the game while it is open.
            Assert.True(Program.isPuased());

            // Tab 1 is the sell tab and its first button sells the mint coin.
            Game.StoreButtons(store, 1)[0].PerformClick();
            // 75..115 is half the 150..230 band that CoinsArePricedByConditionTimesLevel expects
            // for a level-2 mint coin.
            Assert.InRange(hero.Money, 75f, 115f);
            Assert.Equal(0, hero.BagCount);

            float money = hero.Money;
            // Tab 0 is the buy tab; its first button is the knife, which costs 30 and is equipped
            // at once.
            Game.StoreButtons(store, 0)[0].PerformClick();
            Assert.IsType<Knife>(hero.getEquippedItem());
            Assert.Equal(money - 30f, hero.Money, 3);
            // The bought knife leaves the boat's stock, so four items become three.
            Assert.Equal(3, model.BoatXML.Inventory.getItemCount());

            // Done closes the store and un-pauses the game.
            Game.All<Button>(store).Single(b => b.Text == "Done").PerformClick();
            Assert.False(Program.isPuased());
        }

        [Fact]
        public void TheInventoryWindowEquipsAndTheSpearGunFiresWhereHeAims()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            hero.addInventoryItem(Game.NewKnife());
            SpearGun gun = Game.NewSpearGun();
            hero.addInventoryItem(gun);
            // The first item added is equipped; adding the spear gun later leaves the knife in
            // hand.
            Assert.IsType<Knife>(hero.getEquippedItem());

            InventoryWindow window = new InventoryWindow();
            bool closed = false;
            window.InventoryCloseCallback += () => closed = true;
            window.ini(hero);
            window.Show();
            // Each item button carries its item in Tag; clicking the gun's button equips it and
            // closes the window, which fires InventoryCloseCallback.
            Game.All<Button>(window).Single(b => b.Tag == gun).PerformClick();
            Assert.Same(gun, hero.getEquippedItem());
            Assert.True(closed);

            model.heroAimAt(new Vector3(-10, 40, 0));
            // One shot lowers the spear count to 9 and puts one spear in ProjectilesXML.
            model.useEquppedItem();
            Assert.Equal(9, gun.SpearCount);
            Spear spear = model.ProjectilesXML.OfType<Spear>().Single();
            Vector3 start = spear.Position;
            Game.Run(model, 0.2);
            // After 0.2 seconds the spear has flown more than 5 units in +X and kept its height,
            // to whole units.
            Assert.True(spear.Position.X > start.X + 5);
            Assert.Equal(start.Y, spear.Position.Y, 0);
        }

        [Fact]
        public void ASharkCloseByBulgesTheEyesAndOneTouchingKillsAndTurnsBack()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            UWB_SceneNode eye = hero.findNode("Eye");
            // The shark starts 30 units to the hero's right.
            Shark shark = new Shark(hero.Position + new Vector3(30, 0, 0), 20);
            model.WorldObjectsXML.Add(shark);

            Game.Run(model, 0.1);
            // A shark that close enlarges the hero's eye node past a scale of 1.
            Assert.True(eye.getXFormInfo().getScale().X > 1f);

            shark.setVelocity(new Vector3(-20, 0, 0));
            // With the shark swimming at 20 units per second toward the hero, the run stops early
            // once he dies.
            Game.Run(model, 0.6, done: () => !hero.IsAlive);
            Assert.False(hero.IsAlive);
            // After the kill the shark's X velocity is positive, away from the hero.
            Assert.True(shark.Velocity.X > 0);
        }

        [Fact]
        public void SharksSpawnAtTheSidesSwimmingInward()
        {
            // Hard is used here because NoSharks would spawn nothing.
            Model model = Game.NewGame(eGameDifficulty.Hard);

            // Spawning depends on chance, so the run waits up to 5 seconds for the first shark.
            Game.Run(model, 5, done: () => model.WorldObjectsXML.OfType<Shark>().Any());

            Shark shark = model.WorldObjectsXML.OfType<Shark>().First();
            // Sharks appear at x = 89 or x = -89, to whole units.
            Assert.Equal(89f, Math.Abs(shark.PivotXML.X), 0);
            // A negative product means position and velocity point opposite ways, so the shark
            // swims toward the middle.
            Assert.True(shark.PivotXML.X * shark.Velocity.X < 0);
        }

        [Fact]
        public void BuyingTheBoardingPassWins()
        {
            Model model = Game.NewGame(eGameDifficulty.Hard);
            Hero hero = model.getHero();
            // The pass costs exactly 1000 on Hard, as TheBoardingPassCostsMoreOnHard shows, so
            // buying it should leave 0.
            hero.Money = 1000f;
            // This store is built directly from the boat's stock, not opened by reaching the boat.
            StoreWindow store = new StoreWindow();
            store.ini(model.BoatXML.Inventory, hero);
            store.Show();

            Game.StoreButtons(store, 0).Single(b => b.Tag is WinGameItem).PerformClick();

            Assert.True(hero.hasWon());
            Assert.Equal(0f, hero.Money);
        }

        [Fact]
        public void ASavedGameLoadsBack()
        {
            Model model = Game.NewGame(Game.NoSharks);
            FinalProjectMainForm form = new FinalProjectMainForm();
            // The save and load code reaches the main form through Program's private static
            // mMainForm, so it is set here and put back to null in finally.
            FieldInfo formField = typeof(Program).GetField("mMainForm", BindingFlags.NonPublic | BindingFlags.Static);
            formField.SetValue(null, form);
            form.Show();
            // Two files: one saved on Hard and one saved on Easy after the difficulty changes.
            string hardPath = Path.GetTempFileName(), easyPath = Path.GetTempFileName();
            try
            {
                model.GameDifficulty = eGameDifficulty.Hard;
                Hero hero = model.getHero();
                hero.Money = 500f;
                hero.addInventoryItem(Game.NewKnife());
                hero.addInventoryItem(Game.NewSpearGun());
                // The first two coins are collected by placing the hero on each and running a
                // frame or so; their conditions in file order are Mint and Good.
                foreach (Coin coin in model.CollectiblesXML.OfType<Coin>().Take(2).ToList())
                {
                    hero.Position = coin.PivotXML;
                    Game.Run(model, 0.1);
                }
                // The hero is moved off the last coin so the saved position is a known point.
                hero.Position = new Vector3(-40, 20, 0);
                Assert.Equal(2, hero.BagCount);
                // Records each wall's width and height from its bounds, in list order, to compare
                // after loading.
                Func<Model, Vector3[]> wallSizes = m => m.WorldObjectsXML.OfType<Wall>().Select(w => w.getBounds(null)).Select(b => new Vector3(b.getWidth(), b.getHeight(), 0)).ToArray();
                Vector3[] sizes = wallSizes(model);

                Program.DoSaveGame(hardPath);
                model.GameDifficulty = eGameDifficulty.Easy;
                Program.DoSaveGame(easyPath);
                // Money is zeroed before loading, so 500 can only come from the file.
                hero.Money = 0f;
                Assert.True(Program.DoLoadGame(hardPath));

                Model loadedModel = Program.getModel();
                Hero loaded = loadedModel.getHero();
                // Loading builds a new hero instead of refilling the old one.
                Assert.NotSame(hero, loaded);
                Assert.Equal(500f, loaded.Money);
                Assert.Equal(new[] { eCollectibleCondition.Mint, eCollectibleCondition.Good }, new[] { 0, 1 }.Select(i => ((Coin)loaded.Bag.getItem(i)).Condition).ToArray());
                Assert.Equal(2, loaded.InventoryCount);
                // The knife was added first, so it is the equipped item, and that survives the
                // load.
                Assert.IsType<Knife>(loaded.getEquippedItem());
                Assert.Equal(new Vector3(-40, 20, 0), loaded.Position);
                Assert.Equal(sizes, wallSizes(loadedModel));
                UWB_SceneNode scene = loadedModel.getSceneRoot();
                // Every collectible in the loaded model is also a child of the scene root.
                Assert.Equal(loadedModel.CollectiblesXML.Count, Enumerable.Range(0, scene.numChildren()).Select(scene.getChildNode).OfType<Coin>().Count());
                // A Hard save shows the plain dive computer with its time-left box hidden.
                Assert.Equal("Dive Computer", Game.Named<Label>(form, "_lblDiveComputer").Text);
                Assert.False(Game.Named<TextBox>(form, "_tbDiveTimeLeft").Visible);

                Assert.True(Program.DoLoadGame(easyPath));
                // The Easy save shows the Pro dive computer with the time-left box.
                Assert.Equal("Dive Computer Pro", Game.Named<Label>(form, "_lblDiveComputer").Text);
                Assert.True(Game.Named<TextBox>(form, "_tbDiveTimeLeft").Visible);

                // A game with nothing equipped clears the knife from the equipped-item button.
                Button equipped = Game.Named<Button>(form, "_btnInventory");
                // The loaded knife is shown on the equipped-item button.
                Assert.NotNull(equipped.BackgroundImage);
                Assert.True(Program.DoLoadGame("scubaDudeOriginalState.xml"));
                Assert.Null(equipped.BackgroundImage);
            }
            finally
            {
                // Resets Program's form field and deletes both temporary files whether or not the
                // asserts passed.
                formField.SetValue(null, null);
                File.Delete(hardPath);
                File.Delete(easyPath);
            }
        }

        [Fact]
        public void TheWorldViewMovesZoomsAndResetsTheCloseUp()
        {
            Model model = Game.NewGame(eGameDifficulty.Easy);
            FinalProjectMainForm form = new FinalProjectMainForm();
            form.Show();
            // mViewWorld is private on the form, so it is read through reflection.
            CameraControlHandler world = Game.Field<CameraControlHandler>(form, "mViewWorld");
            int width = 0, height = 0;
            // Width and height are filled in through ref arguments.
            world.GetDeviceSize(ref width, ref height);
            UWB_BoundingBox box = model.getZoomedInViewBox();
            Vector3 startCenter = box.getCenter();
            float startWidth = box.getWidth();

            // A left press at the centre of the world view moves the close-up box's centre to the
            // origin, to whole units.
            world.OnMouseButton(true, new MouseEventArgs(MouseButtons.Left, 1, width / 2, height / 2, 0));
            Assert.Equal(0f, box.getCenter().X, 0);
            Assert.Equal(0f, box.getCenter().Y, 0);

            // A drag of 60 pixels to the right is past the top of the zoom range, which doubles the box.
            world.OnMouseButton(true, new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0));
            world.OnMouseMove(new MouseEventArgs(MouseButtons.Right, 0, 160, 100, 0));
            world.OnMouseButton(false, new MouseEventArgs(MouseButtons.Right, 1, 160, 100, 0));
            // The drag ends past the top of the zoom range, so the box's width is twice the
            // starting width.
            Assert.Equal(2 * startWidth, box.getWidth(), 2);

            // Releasing the middle button puts the close-up box back to its starting width and
            // centre.
            world.OnMouseButton(false, new MouseEventArgs(MouseButtons.Middle, 1, 10, 10, 0));
            Assert.Equal(startWidth, box.getWidth(), 2);
            Assert.Equal(startCenter.X, box.getCenter().X, 2);
        }

        [Fact]
        public void HelpOpensTheGamesHelpFileAndAboutOpensItsWindow()
        {
            Game.NewGame(eGameDifficulty.Easy);
            FinalProjectMainForm form = new FinalProjectMainForm();
            form.Show();
            // mHelpProvider is private on the form, so it is read through reflection.
            HelpProvider help = Game.Field<HelpProvider>(form, "mHelpProvider");
            // HelpNamespace must name a file that exists.
            Assert.True(File.Exists(help.HelpNamespace));
            // Each named control gets its own help keyword, in the same order as the names.
            Assert.Equal(new[] { "Collectable", "Inventory", "Dive Computer", "Main View", "Small View" },
                         new[] { "_btnBag", "_btnInventory", "_DiveComputer", "mPlaceholderHero", "mPlaceholderWorld" }
                             .Select(name => help.GetHelpKeyword(form.Controls.Find(name, true).Single())));

            // Mono hands the help file to the viewer that MONO_HELP_VIEWER names; this one notes it.
            string viewer = Path.GetTempFileName(), log = viewer + ".log";
            // The viewer is a shell script that writes the arguments it is given to the log file.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + log + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The variable is set in this process, so the help viewer started from the help menu
            // uses the script.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            // The main menu's second item is Help; its first entry opens the help file and its
            // second the About window.
            ToolStripItemCollection helpMenu = ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems;

            helpMenu[0].PerformClick();
            // The viewer may start after the click returns, so the test waits up to 5 seconds, in
            // 100-ms steps, for the log.
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                Thread.Sleep(100);
            // The help file handed to the viewer is the game's .chm file.
            Assert.Contains("ScubaDudeHelp.chm", File.ReadAllText(log));

            helpMenu[1].PerformClick();
            Assert.Single(Application.OpenForms.OfType<AboutWindow>());
        }

        [Fact]
        public void TheObjectEditorShowsANodesTreeAndMovesItsTransform()
        {
            Model model = Game.NewGame(eGameDifficulty.Easy);
            ObjectEditorForm editor = new ObjectEditorForm();
            // openObjectEditor shows the editor held in Program's private static mObjectEditor, so
            // this editor is put there and reset to null in finally.
            FieldInfo editorField = typeof(Program).GetField("mObjectEditor", BindingFlags.NonPublic | BindingFlags.Static);
            editorField.SetValue(null, editor);
            try
            {
                Program.openObjectEditor(model.getHero());
                Assert.True(editor.Visible);
                TreeView tree = Game.All<TreeView>(editor).Single();
                Assert.Equal("Hero", tree.Nodes[0].Text);
                // The tree's root is the hero and its first child is the torso node.
                Assert.Equal("Torso", tree.Nodes[0].Nodes[0].Text);

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                XFormInfo xForm = Game.All<XFormInfo>(editor).Single();
                // Choosing Rotate makes the X slider below change rotation.
                Game.All<RadioButton>(xForm).Single(r => r.Text == "Rotate").Checked = true;
                Game.Slide(Game.Named<SliderWithTextBoxControl>(xForm, "_sldrXR"), 0.75);
                // Three quarters of the way along the X slider gives the torso a rotation of 90
                // degrees, to one decimal place.
                Assert.Equal(90f, model.getHero().findNode("Torso").getXFormInfo().getRotationInDegrees(), 1);

                PrimitiveControls primitiveControls = Game.All<PrimitiveControls>(editor).Single();
                Game.Named<CheckBox>(primitiveControls, "_cbVisibility").Checked = false;
                // Clearing the visibility box hides the primitive the controls are editing, read
                // from their private mPrimitive.
                Assert.False(Game.Field<UWB_Primitive>(primitiveControls, "mPrimitive").isVisible());

                Program.closeObjectEditor();
                // closeObjectEditor hides the editor.
                Assert.False(editor.Visible);
            }
            finally
            {
                editorField.SetValue(null, null);
            }
        }
    }

    public class GameRuleTests : IDisposable
    {
        public void Dispose()
        {
            // Unlike GamePlayTests, only forms are disposed; no echo label is passed to
            // addEchoTextBox here.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        [Fact]
        public void BuyingWithTooLittleMoneyChangesNothing()
        {
            Hero hero = Game.NewGame(eGameDifficulty.Easy).getHero();
            hero.Money = 20f;
            Knife knife = Game.NewKnife();
            knife.Price = 30f;

            // Price 30 is above the 20 on hand, so the purchase is refused and money, inventory
            // and equipment stay as they were.
            Assert.False(hero.addInventoryItem(knife));
            Assert.Equal(20f, hero.Money);
            Assert.Equal(0, hero.InventoryCount);
            Assert.Null(hero.getEquippedItem());
        }

        [Fact]
        public void TheBagRefusesASixthCoin()
        {
            Hero hero = Game.NewGame(eGameDifficulty.Easy).getHero();
            for (int i = 0; i < 5; i++)
                Assert.True(hero.addCollectible(Game.NewCoin(eCollectibleCondition.Poor, 1)));

            // The bag already holds 5 coins, so even a mint coin is turned away.
            Assert.False(hero.addCollectible(Game.NewCoin(eCollectibleCondition.Mint, 1)));
            Assert.Equal(5, hero.BagCount);
        }

        [Fact]
        public void CoinsArePricedByConditionTimesLevel()
        {
            Hero hero = Game.NewGame(eGameDifficulty.Easy).getHero();
            Coin[] coins = { Game.NewCoin(eCollectibleCondition.Mint, 2), Game.NewCoin(eCollectibleCondition.Poor, 1), Game.NewCoin(eCollectibleCondition.Fair, 0) };
            foreach (Coin coin in coins)
                hero.addCollectible(coin);

            // Prices are read only after StoreWindow.ini runs on the bag, here with an empty
            // stock.
            new StoreWindow().ini(new Inventory(), hero);

            // A mint coin of level 2 is expected in 150..230, and a poor coin of level 1 in 5..20.
            Assert.InRange(coins[0].Price, 150f, 230f);
            Assert.InRange(coins[1].Price, 5f, 20f);
            // Level 0 makes the price exactly 0 whatever the condition.
            Assert.Equal(0f, coins[2].Price);
        }

        [Fact]
        public void RecoveringSpearsChargesOnceAndRearmsAnEmptyGun()
        {
            Model model = Game.NewGame(eGameDifficulty.Easy);
            Hero hero = model.getHero();
            SpearGun gun = Game.NewSpearGun();
            hero.addInventoryItem(gun);
            gun.SpearCount = 1;
            // The gun's last spear is fired, leaving it unable to shoot.
            model.useEquppedItem();
            Assert.False(gun.canUseItem());

            hero.Money = 20f;
            // Recovery charges 15, from 20 to 5, and refills the gun to 5 spears.
            Assert.True(gun.performRecoverAction(hero));
            Assert.Equal(5f, hero.Money);
            Assert.Equal(5, gun.SpearCount);
            Assert.True(gun.canUseItem());

            // A second recovery with the gun full is refused and the count stays at 5.
            Assert.False(gun.performRecoverAction(hero));
            Assert.Equal(5, gun.SpearCount);
        }

        [Fact]
        public void AnEmptyTankDrowns()
        {
            Hero hero = Game.NewGame(eGameDifficulty.Easy).getHero();
            hero.addInventoryItem(new AirTank(Vector3.Zero, 14, 5));
            // With this tank AirMax is 150.
            Assert.Equal(150f, hero.AirMax);

            hero.decreaseAir(149f);
            Assert.True(hero.IsAlive);
            // Losing the last unit of air, bringing the total to exactly 0, kills the hero.
            hero.decreaseAir(1f);
            Assert.False(hero.IsAlive);
        }

        [Fact]
        public void ASpearKillsTheSharkItHitsAndStopsAtAWall()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            hero.addInventoryItem(Game.NewSpearGun());
            Shark shark = new Shark(new Vector3(-15, 40, 0), 20);
            model.WorldObjectsXML.Add(shark);

            // Aiming at the shark's pivot and firing, then running up to 1 second until the spear
            // is gone.
            model.heroAimAt(shark.PivotXML);
            model.useEquppedItem();
            Game.Run(model, 1, done: () => model.ProjectilesXML.Count == 0);
            // The hit shark is removed from the world.
            Assert.DoesNotContain(shark, model.WorldObjectsXML);

            // -80 is past the wall face at -75, so this spear meets the wall.
            model.heroAimAt(new Vector3(-80, 40, 0));
            model.useEquppedItem();
            Game.Run(model, 1, done: () => model.ProjectilesXML.Count == 0);
            Assert.Empty(model.ProjectilesXML);
            // The wall stops the spear without being removed.
            Assert.Equal(14, model.WorldObjectsXML.OfType<Wall>().Count());
        }

        [Fact]
        public void AHeldKnifeKillsASharkItTouches()
        {
            Model model = Game.NewGame(Game.NoSharks);
            Hero hero = model.getHero();
            hero.addInventoryItem(Game.NewKnife());
            // The shark is placed at the centre of the knife's bounds, so the two touch from the
            // start.
            Shark shark = new Shark(hero.GetKnifeBounds().getCenter(), 10);
            model.WorldObjectsXML.Add(shark);

            // 0.05 seconds is about two frames, enough for the touch to kill the shark.
            Game.Run(model, 0.05);

            Assert.DoesNotContain(shark, model.WorldObjectsXML);
            Assert.True(hero.IsAlive);
        }

        /// <summary>
        /// Where a sprite drawn facing +X points once scaled and then turned, against the way it
        /// moves: 1 when it faces exactly that way.
        /// </summary>
        private static double FacingAlongVelocity(SceneObject swimmer)
        {
            // Turns the sprite's +X direction, scaled by Scale.X, by Rotation degrees and projects
            // it onto the velocity. For Scale.X 1, Rotation 45 and velocity (1, 1): (cos 45 + sin
            // 45) / √2 = 1. A zero velocity divides by zero and gives NaN, so the swimmer must be
            // moving.
            double radians = swimmer.Rotation * Math.PI / 180;
            Vector3 velocity = swimmer.Velocity;
            return (swimmer.Scale.X * Math.Cos(radians) * velocity.X + swimmer.Scale.X * Math.Sin(radians) * velocity.Y) / velocity.Length();
        }

        [Fact]
        public void TheDiverAndSharksFaceTheWayTheySwim()
        {
            Hero hero = Game.NewGame(Game.NoSharks).getHero();
            hero.Position = new Vector3(-40, 20, 0);
            // Covers all four pairs: right or left with up or down.
            foreach (Func<float, bool> sideways in new Func<float, bool>[] { hero.moveRight, hero.moveLeft })
                foreach (Func<float, bool> upOrDown in new Func<float, bool>[] { hero.moveUp, hero.moveDown })
                {
                    // Long enough for the sideways speed to decay to almost nothing.
                    sideways(25f);
                    for (int frame = 0; frame < 200; frame++)
                    {
                        upOrDown(25f);
                        // Each step moves the hero by his velocity over 0.001 seconds, 200 steps
                        // per pair.
                        hero.moveNodeByVelocity(0.001f);
                    }
                    Assert.InRange(FacingAlongVelocity(hero), 0.99, 1.01);
                }

            Shark shark = new Shark(Vector3.Zero, 20);
            // The shark swims left and slightly up, and one step turns it to face that way.
            shark.setVelocity(new Vector3(-10, 5, 0));
            shark.moveNodeByVelocity(0.01f);
            Assert.InRange(FacingAlongVelocity(shark), 0.99, 1.01);
        }

        [Fact]
        public void SharksStopSpawningAtEachDifficultysCap()
        {
            foreach (var cap in new[] { Tuple.Create(eGameDifficulty.Easy, 3), Tuple.Create(eGameDifficulty.Hard, 8) })
            {
                Model model = Game.NewGame(cap.Item1);
                for (int i = 0; i < cap.Item2; i++)
                    model.WorldObjectsXML.Add(new Shark(new Vector3(-60 + 15 * i, -70, 0), 10));

                Game.Run(model, 1);

                // After a second the count still equals the cap, so no more sharks spawned and
                // none were lost.
                Assert.Equal(cap.Item2, model.WorldObjectsXML.OfType<Shark>().Count());
            }
        }

        [Fact]
        public void TheBoardingPassCostsMoreOnHard()
        {
            Model model = Game.NewGame(eGameDifficulty.Hard);
            WinGameItem pass = Enumerable.Range(0, model.BoatXML.Inventory.getItemCount())
                .Select(i => model.BoatXML.Inventory.getItem(i)).OfType<WinGameItem>().Single();
            // On Hard the pass costs exactly 1000.
            Assert.Equal(1000f, pass.MinPrice);
            Assert.Equal(1000f, pass.MaxPrice);

            model.GameDifficulty = eGameDifficulty.Easy;
            // The same item's price drops to 750 once the difficulty is Easy.
            Assert.Equal(750f, pass.MaxPrice);
        }
    }
}
