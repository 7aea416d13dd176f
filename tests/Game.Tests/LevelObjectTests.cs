/*
 * Checks the level objects one by one in a scene that Scene() builds by hand: the managers, Lua
 * modules recording calls into told, a uigamescene configured while inactive, and a level holding
 * player 1001 with its ball and shadow. Tile<T> builds each object as piece/root/ground with its
 * sprite children, adding the script last; Boss and Crab do the same for the Spine bosses and
 * their inactive projectile templates. Landings and trigger entries are sent as messages rather
 * than by physics, taps are published on the input channel, and the tests step simulated time to
 * bracket each timer: fuses, tap challenges, boss attacks, camera shake and a movers' config round
 * trip.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Level objects built as their prefabs hold them, in a scene with the managers and the fish.
    public class LevelObjectTests
    {
        /// <summary>
        /// Lua state whose told global records the calls the C# side makes.
        /// </summary>
        LuaManager lua;

        ball Scene()
        {
            TestEngine.Reset();
            Start.Program.SceneObjects();
            // Kept inactive so GameMain gets no Awake and only serves as GameMain.instance.
            GameObject gm = new GameObject("GameMain");
            gm.SetActive(false);
            GameMain.instance = gm.AddComponent<GameMain>();
            GameObject managers = new GameObject("managers", typeof(SoundManager), typeof(ZhenDong), typeof(WebPrint), typeof(backGround));
            lua = managers.AddComponent<LuaManager>();
            lua.DoFile("none");
            // Unlike GameplayTests, sendStateToLua here records only 'state;', not which state.
            lua.DoSttring("told = '' local function rec(n) return function(a) told = told .. n .. ';' end end " +
                "CommonUIModule = { CloseCommon2 = rec('close2'), RefreshCommon2 = rec('refresh2') } GameMain = { sendStateToLua = rec('state') }");
            managers.AddComponent<LoadLevel>();
            // Created inactive so UIGameScene's unLockChapter, two chapter thresholds, is set
            // before the object first wakes.
            GameObject ui = new GameObject("uigamescene", typeof(MapGeneration), typeof(PropManage), typeof(InputManager));
            ui.SetActive(false);
            ui.AddComponent<UIGameScene>().unLockChapter = new TextAsset("15|30");
            ui.SetActive(true);
            // The level root carries Map and holds player 1001, whose children are the shadow and
            // the ball with its sprites and eye.
            GameObject level = new GameObject("level", typeof(Map));
            GameObject player = new GameObject("1001");
            player.transform.SetParent(level.transform);
            new GameObject("shadow", typeof(shadow)).transform.SetParent(player.transform);
            GameObject fish = new GameObject("ball", typeof(Rigidbody2D), typeof(CircleCollider2D));
            fish.layer = LayerMask.NameToLayer("Player");
            fish.transform.SetParent(player.transform);
            foreach (string c in new[] { "ball (1)", "mask" }) new GameObject(c, typeof(SpriteRenderer)).transform.SetParent(fish.transform);
            new GameObject("eye").transform.SetParent(fish.transform);
            ball b = fish.AddComponent<ball>();
            b.jumpCount = 2;
            // The label is referenced by the ball but has no parent in the level.
            b.text = new GameObject("text", typeof(UnityEngine.UI.Text)).GetComponent<UnityEngine.UI.Text>();
            // gameResult targets the ball, as the prefab's target field does.
            player.AddComponent<gameResult>().target = b;
            camera.Instance.follower = fish.transform;
            // 0.3 s lets the scene's startup run before each test begins.
            TestEngine.Seconds(0.3f);
            return b;
        }

        // A tile: piece/root/ground with its collider and script; extra named children under the root.
        static T Tile<T>(string name, params string[] children) where T : Component => Tile<T>(name, children, new string[0]);

        // As above, with children that the prefab holds inactive and more components on the ground.
        static T Tile<T>(string name, string[] children, string[] inactive, params System.Type[] types) where T : Component
        {
            GameObject root = new GameObject(name);
            // The root goes under a fresh piece object, so every tile sits at piece/root/ground as
            // the prefabs hold it.
            root.transform.SetParent(new GameObject("piece").transform);
            foreach (string c in children.Concat(inactive))
            {
                GameObject child = new GameObject(c, typeof(SpriteRenderer));
                // Every child gets a SpriteRenderer; those named in inactive start inactive.
                child.SetActive(!inactive.Contains(c));
                child.transform.SetParent(root.transform);
            }
            GameObject g = new GameObject("ground", new[] { typeof(BoxCollider2D), typeof(SpriteRenderer) }.Concat(types).ToArray());
            // The ground goes on the element layer.
            g.layer = LayerMask.NameToLayer("element");
            g.transform.SetParent(root.transform);
            // T is added last, and Unity runs Awake at AddComponent on an active object, so the
            // script already sees its collider, extra components and siblings.
            return g.AddComponent<T>();
        }

        /// <summary>
        /// Sends the chosen collision message straight to the tile, with a collision between the
        /// fish's and the tile's colliders.
        /// </summary>
        static void Land(ball fish, Component tile, string message = "OnCollisionEnter2D") =>
            EngineHost.SendMessage(tile.gameObject, message, new Collision2D(fish.GetComponent<Collider2D>(), tile.GetComponent<Collider2D>()));

        string Told => lua.luaEnv.Global.Get<string>("told");

        static void Taps(int n)
        {
            // Publishes the jump tap on the InputManager's C# channel n times, with no mouse input
            // involved.
            var input = AdapterPublicSubscribeSystem.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
            for (int i = 0; i < n; i++) input.Publish("FishJumpGetMouseButtonDown0");
        }

        [Fact]
        public void BalloonForcesTheJumpAndPops()
        {
            ball fish = Scene();
            balloon b = Tile<balloon>("balloon", "qiqiu");
            TestEngine.Frames(2);
            Land(fish, b);
            // Landing on the balloon makes the fish jump at once, with its body dynamic.
            Assert.True(fish.jumped);
            Assert.Equal(RigidbodyType2D.Dynamic, fish.GetComponent<Rigidbody2D>().bodyType);
            TestEngine.Seconds(0.2f);
            // 0.2 s later the balloon has popped and been destroyed.
            Assert.True(b == null);
        }

        [Fact]
        public void HobbyHorseTiltsAndResetsTheCombo()
        {
            ball fish = Scene();
            hobbyHorse h = Tile<hobbyHorse>("horse");
            // The horse tilts its root to 20° as soon as it is added.
            Assert.Equal(20f, h.transform.parent.eulerAngles.z, 3);
            fish.curComboJump = 2;
            Land(fish, h);
            // Landing clears a combo of 2.
            Assert.Equal(0, fish.curComboJump);
        }

        [Fact]
        public void OvenLosesAfterThreeSecondsOnIt()
        {
            ball fish = Scene();
            GameObject bench = new GameObject("bench");
            // The oven's root moves under a bench that also holds text_yaosi.
            new GameObject("text_yaosi").transform.SetParent(bench.transform);
            Oven o = Tile<Oven>("oven", "PE_BombFuse2 (UnityEngine.GameObject)");
            o.transform.parent.SetParent(bench.transform);
            TestEngine.Frames(2);
            Land(fish, o);
            // After 2.5 s on the oven the game is still in Start, and by 3.1 s it is lost,
            // bracketing three seconds.
            TestEngine.Seconds(2.5f);
            Assert.Equal(EGameState.Start, gameResult.Instance.GameState);
            TestEngine.Seconds(0.6f);
            Assert.Equal(EGameState.Lose, gameResult.Instance.GameState);
        }

        [Fact]
        public void DidengTurnsDynamicOnTheFirstLanding()
        {
            ball fish = Scene();
            dideng d = Tile<dideng>("lamp", "bideng");
            // The lamp's root gets a static body, which the first landing turns dynamic.
            Rigidbody2D body = d.transform.parent.gameObject.AddComponent<Rigidbody2D>();
            body.bodyType = RigidbodyType2D.Static;
            Land(fish, d);
            Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        }

        [Fact]
        public void ServeMachineBulletMakesTheFishLose()
        {
            ball fish = Scene();
            GameObject root = new GameObject("machine");
            GameObject shot = new GameObject("bullet", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(bullet));
            // The bullet template starts inactive under the machine root, beside the ground
            // holding the script.
            shot.SetActive(false);
            shot.transform.SetParent(root.transform);
            GameObject g = new GameObject("ground", typeof(BoxCollider2D));
            g.transform.SetParent(root.transform);
            g.AddComponent<serveMachine>();
            // With the fish marked as jumped, within 0.5 s exactly one active bullet is found;
            // Single fails on none or several.
            fish.jumped = true;
            TestEngine.Seconds(0.5f);
            bullet fired = root.GetComponentsInChildren<bullet>().Single();
            Assert.True(fired.gameObject.activeSelf);
            // The bullet's trigger on the fish loses the game.
            EngineHost.SendMessage(fired.gameObject, "OnTriggerEnter2D", fish.GetComponent<Collider2D>());
            Assert.Equal(EGameState.Lose, gameResult.Instance.GameState);
        }

        [Fact]
        public void TapChallengeGivesTheJumpBackOrLoses()
        {
            ball fish = Scene();
            xionggui x = Tile<xionggui>("bear");
            x.needClickCount = 3;
            TestEngine.Frames(2);
            EngineHost.SendMessage(x.gameObject, "OnTriggerEnter2D", fish.GetComponent<Collider2D>());
            // Entering the bear's trigger blocks the jump.
            Assert.False(fish.CanJump);
            Taps(2);
            // Two taps and 0.3 s later the fish can jump again.
            TestEngine.Seconds(0.3f);
            Assert.True(fish.CanJump);
            // Six seconds after the taps the game is still in Start.
            TestEngine.Seconds(6);
            Assert.Equal(EGameState.Start, gameResult.Instance.GameState);
            // A second entry with no taps ends in Lose six seconds later, and Lua is told to
            // refresh.
            EngineHost.SendMessage(x.gameObject, "OnTriggerEnter2D", fish.GetComponent<Collider2D>());
            TestEngine.Seconds(6);
            Assert.Equal(EGameState.Lose, gameResult.Instance.GameState);
            Assert.Contains("refresh2;", Told);
        }

        [Fact]
        public void HatAndPoolFindTheChildrenThatThePrefabHoldsInactive()
        {
            ball fish = Scene();
            // The hat's mask child starts inactive, and the ground also gets an Animator and a
            // body.
            chuanmao hat = Tile<chuanmao>("hat", new string[0], new[] { "mask" }, typeof(Animator), typeof(Rigidbody2D));
            Rigidbody2D body = hat.GetComponent<Rigidbody2D>();
            body.bodyType = RigidbodyType2D.Static;
            EngineHost.SendMessage(hat.gameObject, "OnTriggerEnter2D", fish.GetComponent<Collider2D>());
            // The trigger shows the mask, found even though it started inactive.
            Assert.True(hat.transform.parent.Find("mask").gameObject.activeSelf);
            TestEngine.Seconds(1.8f);
            // 1.8 s later the hat's static body has turned dynamic.
            Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);

            // All three of the pool's effect children start inactive.
            swimmingPool pool = Tile<swimmingPool>("pool", new string[0], new[] { "CFX2_Splash_Drops", "click", "PE_ConghuaSpinny (UnityEngine.GameObject)" });
            pool.needClickCount = 3;
            TestEngine.Frames(2);
            // Landing blocks the jump, shows the click hint and puts a splash clone under the
            // pool's root.
            Land(fish, pool);
            Assert.False(fish.CanJump);
            Assert.True(pool.transform.parent.Find("click").gameObject.activeSelf);
            Assert.Contains(pool.transform.parent.GetComponentsInChildren<Transform>(), t => t.name == "CFX2_Splash_Drops(Clone)");
            // Two taps free the fish and hide the hint.
            Taps(2);
            Assert.True(fish.CanJump);
            Assert.False(pool.transform.parent.Find("click").gameObject.activeSelf);
        }

        [Fact]
        public void TreeChallengeLostOnTimeStaysLostWhenTheTapsAreFinished()
        {
            Scene();
            tree t = Tile<tree>("tree", new string[0], new[] { "fire" }, typeof(Rigidbody2D), typeof(CapsuleCollider2D));
            TestEngine.Frames(2);
            // hit() reports true on the first hit.
            Assert.True(t.hit());
            // 15.5 s without taps loses the challenge.
            TestEngine.Seconds(15.5f);
            Assert.True(t.isLose);
            // Thirty taps after the loss do not turn it into a win, and the body stays kinematic.
            Taps(30);
            Assert.False(t.isWin);
            Assert.Equal(RigidbodyType2D.Kinematic, t.GetComponent<Rigidbody2D>().bodyType);
        }

        [Fact]
        public void ShadowSitsOnTheNearestGroundUnderTheFish()
        {
            ball fish = Scene();
            // Two boxes lie below the fish at x 0: deep at y -6 and ground centred at -3.
            new GameObject("deep", typeof(BoxCollider2D)).transform.position = new Vector3(0, -6, 0);
            GameObject ground = new GameObject("ground", typeof(BoxCollider2D));
            ground.transform.position = new Vector3(0.5f, -3, 0);
            // Scaled to 4 by 2, the unit box spans x -1.5 to 2.5 and y -4 to -2, while deep's top
            // is at -5.5.
            ground.transform.localScale = new Vector3(4, 2, 1);
            TestEngine.Frames(1);
            Vector3 at = fish.transform.parent.Find("shadow").position;
            Assert.Equal(fish.transform.position.x, at.x, 3);
            // The shadow takes the fish's x and a y of -2.25 on the nearer box, not on deep.
            Assert.Equal(-2.25f, at.y, 3);
        }

        // A boss as its prefab holds it: Spine skeleton, whose data makes its attack clips 1.2 s, + renderer, and its
        // projectile template (inactive).
        static GameObject Boss(string name, string projectile, params string[] attackClips)
        {
            // The boss gets a MeshRenderer and a SkeletonAnimation whose data lists each attack
            // clip with a length of 1.2 s.
            GameObject boss = new GameObject(name, typeof(MeshRenderer), typeof(Spine.Unity.SkeletonAnimation));
            var data = ScriptableObject.CreateInstance<Spine.Unity.SkeletonDataAsset>();
            foreach (string clip in attackClips) data.animations[clip] = 1.2f;
            boss.GetComponent<Spine.Unity.SkeletonAnimation>().skeletonDataAsset = data;
            GameObject attack = new GameObject(projectile);
            // The projectile template starts inactive under the boss.
            attack.SetActive(false);
            attack.transform.SetParent(boss.transform);
            return boss;
        }

        // The crab, whose projectile's tile slides its parent, then destroys the whole clone.
        static pangxie_Boss Crab()
        {
            GameObject boss = Boss("pangxie", "pangxie_attack", "gongji");
            GameObject slide = new GameObject("slide");
            slide.transform.SetParent(boss.transform.Find("pangxie_attack"));
            // The attack script sits at pangxie_attack/slide/ground, under the slide object that
            // moves.
            GameObject tile = new GameObject("ground", typeof(BoxCollider2D), typeof(pangxie_attack));
            tile.transform.SetParent(slide.transform);
            // pangxie_Boss is added last, after its template is complete.
            return boss.AddComponent<pangxie_Boss>();
        }

        [Fact]
        public void CrabDropsInAttacksOnItsTimerAndDiesFromHits()
        {
            ball fish = Scene();
            pangxie_Boss crab = Crab();
            SpineTool spine = crab.GetComponent<SpineTool>();
            // 1.5 s lets the crab drop into place at y 0 and become the map's boss.
            TestEngine.Seconds(1.5f);
            Assert.Same(crab, MapGeneration.Instance.getBoss());
            Assert.Equal(0f, crab.transform.position.y, 2);
            Assert.True(crab.isFishCanJump());
            fish.jumped = true;
            // Waits for the gongji clip to begin; the projectile comes only when the 1.2 s clip
            // ends.
            TestEngine.Until(() => spine.curAnimation == "gongji", 700, 0);
            TestEngine.Seconds(1.1f);
            // 1.1 s into the clip no projectile exists yet.
            Assert.Null(GameObject.Find("pangxie_attack(Clone)"));
            TestEngine.Seconds(0.2f);
            // At 1.3 s the clip is over, the crab idles in daiji and the projectile clone is
            // active.
            Assert.Equal("daiji", spine.curAnimation);
            GameObject shot = GameObject.Find("pangxie_attack(Clone)");
            Assert.True(shot.activeSelf);
            TestEngine.Seconds(0.5f);
            // Half a second later the slide has moved to between 1 and 19 along x.
            Assert.InRange(shot.transform.Find("slide").localPosition.x, 1f, 19f);
            TestEngine.Seconds(1);
            // A further second and the clone is destroyed.
            Assert.True(shot == null);

            Assert.False(crab.hit());
            Assert.False(crab.hit());
            // Two hits return false and leave Hp at 1.
            Assert.Equal(1, crab.Hp);
            // The third hit comes 1.1 s later; it returns true, leaves Hp at 0 and plays siwang.
            TestEngine.Seconds(1.1f);
            Assert.True(crab.hit());
            Assert.Equal(0, crab.Hp);
            Assert.Equal("siwang", spine.curAnimation);
        }

        [Fact]
        public void OctopusAttackSpawnsItsProjectileOnceTheClipCompletes()
        {
            ball fish = Scene();
            octopus_Boss octopus = Boss("octopus", "octopus_attack", "gongji03_1", "gongji03_2").AddComponent<octopus_Boss>();
            TestEngine.Seconds(2);
            fish.jumped = true;
            Random.InitState(6);   // its first pick is this attack, not the screen-wide one
            // Waits for the projectile clone, which appears after the clip, by which time the
            // octopus is back in daiji03.
            TestEngine.Until(() => GameObject.Find("octopus_attack(Clone)") != null, 900, 0);
            Assert.Equal("daiji03", octopus.GetComponent<SpineTool>().curAnimation);
        }

        [Fact]
        public void SaluteHitsTheBossAndWins()
        {
            ball fish = Scene();
            pangxie_Boss crab = Crab();
            // With hp at 1, a single salute finishes the crab.
            crab.hp = 1;
            Salute s = Tile<Salute>("salute", "2D_AirExplode_01", "dajiazi");
            // One second for the crab to drop in before the salute fires.
            TestEngine.Seconds(1);
            EngineHost.SendMessage(s.gameObject, "OnTriggerEnter2D", fish.GetComponent<Collider2D>());
            Assert.Equal(0, crab.Hp);
            // The hit brings the crab's Hp to 0 and shows the explosion child.
            Assert.True(s.transform.parent.Find("2D_AirExplode_01").gameObject.activeSelf);
            TestEngine.Seconds(2.1f);
            // 2.1 s later the level is won.
            Assert.Equal(EGameState.Win, gameResult.Instance.GameState);
        }

        [Fact]
        public void CameraFollowsTheFishAndShakes()
        {
            ball fish = Scene();
            Transform cam = Camera.main.transform;
            // The camera starts 1 to the right of the fish at x 0.
            Assert.Equal(1f, cam.position.x, 3);
            fish.transform.position = new Vector3(10, 0, 0);
            TestEngine.Seconds(3);
            // Three seconds after the fish moves to x 10 the camera has followed to between 10 and
            // 11.
            Assert.InRange(cam.position.x, 10f, 11f);
            camera.Instance.cameraShake(0.5f, 2);
            float most = 0;
            // Over 20 frames of the 0.5 s shake the largest |y| is recorded, and it must exceed
            // 0.1.
            for (int i = 0; i < 20; i++) { TestEngine.Frames(1); most = Mathf.Max(most, Mathf.Abs(cam.position.y)); }
            Assert.True(most > 0.1f);
            TestEngine.Seconds(0.5f);
            // Half a second later the shake is over and y is back at 0.
            Assert.Equal(0f, cam.position.y, 2);
        }

        [Fact]
        public void SignConfigRoundTripsIntoMoversOnANewPiece()
        {
            Scene();
            GameObject piece = Piece("piece");
            // Movers go on a, b and the nested c/d, each with a distinct value, so any value
            // landing on the wrong object would show.
            piece.transform.Find("a").gameObject.AddComponent<ImoveUp>().moveYVla = 2;
            piece.transform.Find("a").GetComponent<ImoveUp>().moveTime = 1;
            piece.transform.Find("b").gameObject.AddComponent<ImoveRight>().moveXVla = 3;
            piece.transform.Find("c/d").gameObject.AddComponent<TriggerMoveUp>().moveYVla = 4;
            piece.transform.Find("c/d").gameObject.AddComponent<TriggerMoveRight>().moveXVla = 5;
            sign sg = piece.AddComponent<sign>();
            sg.id = "p1";
            // The sign writes the movers' settings into JSON under its id.
            string json = sg.serializeSignConfig();

            // A second piece with the same child names receives the settings.
            GameObject copy = Piece("copy");
            signConfig config = JsonUtility.FromJson<signConfig>(json);
            Assert.Equal("p1", config.id);
            // Each Deserialization call restores one kind of mover on copy from the config.
            MapGeneration.Instance.DeserializationImoveUp(copy, config);
            MapGeneration.Instance.DeserializationImoveRight(copy, config);
            MapGeneration.Instance.DeserializationTriggerMoveUp(copy, config);
            MapGeneration.Instance.DeserializationTriggerMoveRight(copy, config);
            Assert.Equal(2, copy.transform.Find("a").GetComponent<ImoveUp>().moveYVla);
            Assert.Equal(1, copy.transform.Find("a").GetComponent<ImoveUp>().moveTime);
            Assert.Equal(3, copy.transform.Find("b").GetComponent<ImoveRight>().moveXVla);
            Assert.Equal(4, copy.transform.Find("c/d").GetComponent<TriggerMoveUp>().moveYVla);
            Assert.Equal(5, copy.transform.Find("c/d").GetComponent<TriggerMoveRight>().moveXVla);
            TestEngine.Seconds(0.5f);
            // After 0.5 s the restored ImoveUp has moved a up to between 0.5 and 1.9.
            Assert.InRange(copy.transform.Find("a").localPosition.y, 0.5f, 1.9f);
        }

        static GameObject Piece(string name)
        {
            GameObject piece = new GameObject(name);
            foreach (string c in new[] { "a", "b", "c" }) new GameObject(c).transform.SetParent(piece.transform);
            // Only d has a collider, and the trigger movers are placed on it.
            new GameObject("d", typeof(BoxCollider2D)).transform.SetParent(piece.transform.Find("c"));
            return piece;
        }
    }
}
