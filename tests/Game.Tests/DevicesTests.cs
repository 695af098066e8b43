using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The game's code on top of the engine's GUI, animation and physics stand-ins.
    public class DevicesTests
    {
        public DevicesTests()
        {
            Session.New();
        }

        // A label widget with fixed text; shows the colour it was last drawn with.
        public class TestLabel : CBasicLabel
        {
            protected override string TextProvider() { return "Play"; }
            public Color DrawnColor { get { return m_color; } }
        }

        // Records what a sensor hands its filters.
        public class RecordingFilter : CSensorFilter
        {
            public List<string> Found = new List<string>();
            public override void HandleInformation(RaycastHit p_hit) { }
            public override void HandleInformation(Collider[] p_colliders)
            {
                Found = p_colliders.Select(c => c.name).OrderBy(n => n).ToList();
            }
        }

        [Fact]
        public void WidgetDrawerLaysOutTreeAndFadesWidgetIn()
        {
            new GameObject("Drawer").AddComponent<CWidgetDrawer>();

            GameObject labelGo = new GameObject("Label");
            TestLabel label = labelGo.AddComponent<TestLabel>();
            label.m_label = new CLabelInstance();
            label.m_label.m_shadows.Clear();
            GameObject buttonGo = new GameObject("Button");
            labelGo.transform.parent = buttonGo.transform;
            CButton button = buttonGo.AddComponent<CButton>();   // adopts the label on Awake
            Assert.Same(button, label.Parent);

            button.SetStyle(0, new GUIStyle());
            button.SetScale(1f);
            button.m_desiredColor.a = 0f;
            button.FadeIn(0.5f);

            EngineLoop.Run(12);
            // Each repaint the drawer gives the root the whole 1280x720 screen and the root passes it on.
            Assert.Equal(new Rect(0, 0, 1280, 720), button.Area);
            Assert.Equal(new Rect(0, 0, 1280, 720), label.Area);
            float midAlpha = button.m_desiredColor.a;
            Assert.InRange(midAlpha, 0.05f, 0.95f);
            Assert.True(button.IsFading);
            // The child is drawn with the fading parent's colour.
            Assert.Equal(midAlpha, label.DrawnColor.a, 4);

            EngineLoop.Run(30);
            Assert.False(button.IsFading);
            Assert.Equal(1f, button.m_desiredColor.a, 4);
            Assert.Equal(1f, label.DrawnColor.a, 4);

            // "Play" at font size 16: 4 characters of 8 px, one line of 19.2 px.
            Vector2 size = button.MeasureArea();
            Assert.Equal(32f, size.x, 3);
            Assert.Equal(19.2f, size.y, 3);
        }

        private static CBaseAnimationEngine2 MakeAnimatedActor(WrapMode wrap, EPlayPolice policy = EPlayPolice.RANDOM_ON_START)
        {
            GameObject go = new GameObject("Actor");
            go.SetActive(false);   // fields are set before Awake, as a prefab's are
            Animation animation = go.AddComponent<Animation>();
            AnimationClip clip = new AnimationClip();
            clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0f, 0f, 1f, 2f));
            animation.AddClip(clip, "attack01");

            CBaseAnimationEngine2 engine = go.AddComponent<CBaseAnimationEngine2>();
            CAnimationData2 data = new CAnimationData2();
            data.m_name = "Attack";
            data.m_animations = new List<string> { "attack01" };
            data.m_wrapMode = wrap;
            data.m_playPolicy = policy;
            engine.m_animationData = new[] { data };
            go.SetActive(true);
            return engine;
        }

        // A set that does not loop is stopped its cross-fade-out time (0.3 s) before the clip's end, and fades out.
        [Fact]
        public void AnimationEnginePlaysClipByNameAndStopsItBeforeItsEnd()
        {
            CBaseAnimationEngine2 engine = MakeAnimatedActor(WrapMode.Default);
            Animation animation = engine.GetComponent<Animation>();

            engine.Play("attack");   // set names are matched ignoring case
            Assert.True(animation.IsPlaying("attack01"));

            EngineLoop.Run(30);
            Assert.True(engine.GetAnimation("Attack").IsPlaying());

            EngineLoop.Run(18);   // 0.8 s of the 1 s clip: under 0.3 s left
            Assert.False(engine.GetAnimation("Attack").IsPlaying());
            Assert.True(animation.IsPlaying("attack01"));   // fading out, not cut

            // A name the engine does not hold plays nothing.
            engine.Play("jump");
            Assert.False(engine.GetAnimation("jump").IsPlaying());
        }

        [Fact]
        public void AnimationEngineLeavesLoopingClipPlaying()
        {
            CBaseAnimationEngine2 engine = MakeAnimatedActor(WrapMode.Loop);

            engine.Play("Attack");
            EngineLoop.Run(150);   // 2.5 s of a 1 s looping clip

            Assert.True(engine.GetAnimation("Attack").IsPlaying());
            Assert.Equal(2.5f, engine.GetAnimation("Attack").GetTime(), 2);
            Assert.Equal(1f, engine.transform.localPosition.x, 1);   // sampled half way through its third loop
        }

        // A berserker entering rage plays its 1 s enrage clip, and may not walk or attack until it is over.
        [Fact]
        public void BerserkerEnrageBlocksWalkingAndAttackingUntilItsClipEnds()
        {
            GameObject go = new GameObject("Berserker");
            go.SetActive(false);
            go.AddComponent<CNetworkComponent>();
            CActor actor = go.AddComponent<CActor>();
            Animation animation = go.AddComponent<Animation>();
            AnimationClip clip = new AnimationClip();
            clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0f, 0f, 1f, 2f));
            animation.AddClip(clip, "enrage01");
            CAnimationData2 enrage = new CAnimationData2();
            enrage.m_name = "enrage";
            enrage.m_animations = new List<string> { "enrage01" };
            go.AddComponent<CBerserkerAnimationEngine>().m_animationData = new[] { enrage };
            go.SetActive(true);

            actor.TriggerEvent(EEvents.ON_STATUS_ENTER, new CStatusRage(actor, 10f, false, 1f, 1f, 0f, 1f, null));
            EngineLoop.Run(30);
            Assert.False(actor.CanAnd(ERules.WALK));
            Assert.False(actor.CanAnd(ERules.ATTACK));
            EngineLoop.Run(40);
            Assert.True(actor.CanAnd(ERules.WALK));
            Assert.True(actor.CanAnd(ERules.ATTACK));
        }

        // A sequence that has not played yet, or was stopped, has no clip: its time is 0 and setting it does nothing.
        [Fact]
        public void AnimationSequenceWithNoClipPlayingHasNoTime()
        {
            CAnimationData2 attack = MakeAnimatedActor(WrapMode.Loop, EPlayPolice.ZERO_START_SEQUENCE).GetAnimation("Attack");
            attack.SetTime(0.5f);
            Assert.Equal(0f, attack.GetTime());
            Assert.Equal(0f, attack.GetTimeLeft());

            attack.Play();
            EngineLoop.Run(15);
            Assert.Equal(0.25f, attack.GetTime(), 2);
            Assert.Equal(0.75f, attack.GetTimeLeft(), 2);

            attack.Stop();
            Assert.Equal(0f, attack.GetTime());
        }

        private static GameObject Body(string name, Vector3 position, int layer)
        {
            GameObject go = new GameObject(name);
            go.transform.position = position;
            go.layer = layer;
            return go;
        }

        [Fact]
        public void SphereSensorFindsCollidersInsideItsRadiusOnly()
        {
            int enemy = LayerMask.NameToLayer("Enemy");

            Body("Near", new Vector3(3f, 0f, 0f), enemy).AddComponent<SphereCollider>().radius = 0.5f;
            Body("Far", new Vector3(6f, 0f, 0f), enemy).AddComponent<SphereCollider>().radius = 0.5f;
            // Inside the radius but on another layer.
            Body("Friend", new Vector3(0f, 0f, -2f), LayerMask.NameToLayer("Player")).AddComponent<SphereCollider>();

            GameObject sensorGo = new GameObject("Sensor");
            sensorGo.SetActive(false);   // fields are set before OnEnable starts the ticks, as a prefab's are
            RecordingFilter filter = sensorGo.AddComponent<RecordingFilter>();
            CSphereSensor sensor = sensorGo.AddComponent<CSphereSensor>();
            sensor.m_radius = 4f;
            sensor.m_layer = 1 << enemy;
            sensor.m_tickPerSecond = 10f;
            sensor.m_filters = new CSensorFilter[] { filter };
            sensorGo.SetActive(true);

            EngineLoop.Run(1);
            Assert.Equal(new[] { "Near" }, filter.Found);

            // The sensor ticks again a tenth of a second later and sees the moved body.
            GameObject.Find("Far").transform.position = new Vector3(0f, 4.2f, 0f);
            EngineLoop.Run(7);
            Assert.Equal(new[] { "Far", "Near" }, filter.Found);
        }
    
        [Fact]
        public void SelectionRectIsTheMainCamerasProjectionOfTheBox()
        {
            GameObject eye = new GameObject("Eye");
            eye.tag = "MainCamera";
            eye.AddComponent<Camera>();   // at the origin looking along +z, 60 degrees high
            BoxCollider box = Body("Crate", new Vector3(0f, 0f, 10f), 0).AddComponent<BoxCollider>();
            box.size = new Vector3(2f, 2f, 2f);

            Rect r = CRTSSelector.BoundsToScreenRect(box.bounds);

            // The near face (z 9) spans 1 / (9 tan 30) of half the 720 px height on each side: 69.28 px;
            // the 16:9 screen makes it as many pixels wide.
            Assert.Equal(640f - 69.282f, r.xMin, 2);
            Assert.Equal(640f + 69.282f, r.xMax, 2);
            Assert.Equal(360f - 69.282f, r.yMin, 2);
            Assert.Equal(360f + 69.282f, r.yMax, 2);
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void HttpServicePostsThroughWwwAndFailedRequestAnswersEmpty()
        {
            int port = FreePort();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            try
            {
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext ctx = server.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    byte[] answer = System.Text.Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + " " + ctx.Request.UserAgent + " " + body);
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                });

                CWWWHTTPService service = new CWWWHTTPService();
                service.SetUserAgent("tester");
                Assert.Equal("POST tester offer=7", service.POST("http://127.0.0.1:" + port + "/offers", "offer=7"));
                serve.Wait(5000);
            }
            finally
            {
                server.Stop();
            }

            // Nothing listens on that port now: the request fails and the callback gets empty text.
            CWWWHTTPService failing = new CWWWHTTPService();
            string got = null;
            failing.AsyncPOST("http://127.0.0.1:" + port + "/offers", "offer=7", text => got = text);
            for (int i = 0; i < 500 && got == null; i++)
            {
                Thread.Sleep(10);
                failing.AnswerCallbacks();
            }
            Assert.Equal("", got);
        }
    }
}
