using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using CriticalInput;
using SharpPIGS;
using UnityEngine;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // What the tests share: a run of the program in this process (the engine and the game's singletons are static, so
    // each test starts one), and a player's key presses and clicks.
    internal static class Session
    {
        private const BindingFlags Statics = BindingFlags.NonPublic | BindingFlags.Static;

        // A new run of the program on a machine with an empty cloud folder, as a fresh process starts it: any test can
        // follow any other. The store marks no offer owned and assets load from the default Resources root again.
        public static void New()
        {
            Restart();
            if (Directory.Exists("SteamCloud"))
            {
                Directory.Delete("SteamCloud", true);
            }
            PIGSContext.ClearOwnedForTest();
            Resources.Root = null;
        }

        // The program ends (its scene is destroyed: OnDisable, OnDestroy) and starts again; the files it wrote stay.
        // The statics a fresh process starts without are cleared: the plain-class singletons, the shop overlay, the
        // main menu's screen path (a run that ends on a menu screen leaves it set, and the next start would not load
        // the wallpaper), Steam if an ended scene left it running, and the back-end events' listeners that belong to
        // the ended scene's objects.
        public static void Restart()
        {
            EngineLoop.Reset();
            if (CSteam.SteamInterface != null)
            {
                CSteam.SteamInterface.Shutdown();
            }
            foreach (Type singleton in new[] { typeof(CInputController), typeof(CProfileController), typeof(CItemController), typeof(CIGSOffersRepository) })
            {
                Forget(singleton);
            }
            typeof(CItemShopController).GetField("s_instance", Statics).SetValue(null, null);
            typeof(CMainMenuState).GetField("m_currentScreenPrefabPath", Statics).SetValue(null, string.Empty);
            ForgetBackEndListenersOfTheEndedScene();
        }

        // Drops a lazily made singleton: the next GetInstance makes it again, reading what it keeps anew.
        public static void Forget(Type singleton)
        {
            singleton.GetField("m_instance", Statics).SetValue(null, null);
        }

        // A listener goes if it is a destroyed object or an object (a closure, a plain class) holding one.
        private static void ForgetBackEndListenersOfTheEndedScene()
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (FieldInfo field in typeof(BackEndEvents).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object ev = field.GetValue(null);
                foreach (FieldInfo listeners in ev.GetType().GetFields(all))
                {
                    IList list = (IList)listeners.GetValue(ev);
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        Delegate listener = list[i] as Delegate;
                        object target = listener != null ? listener.Target : list[i];
                        bool gone = target is Object && (Object)target == null;
                        foreach (FieldInfo held in target == null || gone ? new FieldInfo[0] : target.GetType().GetFields(all))
                        {
                            object value = held.GetValue(target);
                            gone |= value is Object && (Object)value == null;
                        }
                        if (gone)
                        {
                            list.RemoveAt(i);
                        }
                    }
                }
            }
        }

        // The program from its start to the main menu's wallpaper.
        public static void StartToMainMenu()
        {
            Program.BuildFirstScene();
            EngineLoop.Run(600);
            Assert.IsType<CMainMenuState>(CGameState.ActualState);
        }

        // The profile takes the first free seat as the party toolbar seats it.
        public static CGameSeat Seat(IProfile profile)
        {
            CGameSeat seat = CGameController.GetInstance().GetFreeGameSeat();
            seat.State = ESeatState.LOCAL_ALLOCATED;
            seat.Profile = profile;
            return seat;
        }

        // Any key joins on the main menu: Return picks the first profile's ticket on the profile screen and then the
        // keyboard on the input dialog.
        public static void JoinWithTheKeyboard()
        {
            Press(KeyCode.J);
            Assert.True(CProfileSelectionController.IsOpen);
            Press(KeyCode.Return);
            Assert.NotNull(GameObject.Find("selectInputDialog(Clone)"));
            Press(KeyCode.Return);
        }

        // A key held for that many frames and released, then a few frames for what it opens.
        public static void Press(KeyCode key, int frames = 1)
        {
            Input.SetKey(key, true);
            EngineLoop.Run(frames);
            Input.SetKey(key, false);
            EngineLoop.Run(5);
        }

        // A pad's button held for a frame and released, then a few frames for what it opens.
        public static void PressPad(uint pad, uint button)
        {
            NativeMethods.SetButton(pad, button, true);
            EngineLoop.Run(1);
            NativeMethods.SetButton(pad, button, false);
            EngineLoop.Run(5);
        }

        // A pad's left stick pushed down for a frame and let go.
        public static void PushPadDown(uint pad)
        {
            NativeMethods.SetAxis(pad, CriticalInput_Axis.Axis_LY, 1f);
            EngineLoop.Run(1);
            NativeMethods.SetAxis(pad, CriticalInput_Axis.Axis_LY, 0f);
            EngineLoop.Run(5);
        }

        // The shown widget of that type with that tag (null if none).
        public static T Shown<T>(string tag) where T : CWidget
        {
            return Object.FindObjectsOfType(typeof(T)).Cast<T>().SingleOrDefault(w => w.m_tag == tag && w.IsRealActive);
        }

        // What a player's cursor does on a widget it clicks (it selects it first; a frame's hot keys have no cursor),
        // then a few frames for what it opens.
        public static void Click(CWidget widget)
        {
            IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(widget);
            if (cursor != null)
            {
                cursor.Select(widget);
            }
            widget.DefaultIteract(cursor);
            EngineLoop.Run(5);
        }

        public static void Click(string tag)
        {
            CWidget widget = Shown<CWidget>(tag);
            Assert.True(widget != null, "no widget " + tag + " shown");
            Click(widget);
        }
    }
}
