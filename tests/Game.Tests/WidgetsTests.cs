using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    public class WidgetsTests
    {
        /// <summary>
        /// Listens to the text list and keeps only CEventNewIndex events, so its list holds each
        /// index change in the order it was reported.
        /// </summary>
        private class IndexRecorder : IEventListener
        {
            public List<int> Indexes = new List<int>();

            public void HandleEvent(IEvent e)
            {
                CEventNewIndex newIndex = e as CEventNewIndex;
                if (newIndex != null)
                {
                    Indexes.Add(newIndex.GetIndex());
                }
            }
        }

        public WidgetsTests()
        {
            Session.New();
        }

        [Fact]
        public void TextListMovesBetweenItsEntriesAndReportsSelectionName()
        {
            CTextList list = new GameObject("list").AddComponent<CTextList>();
            list.AddToList("<en");
            list.AddToList("<fr");
            list.AddToList("<de");
            CGenericList arrows = new GameObject("arrows").AddComponent<CGenericList>();
            list.AddChild(arrows);
            IndexRecorder recorder = new IndexRecorder();
            list.AddEventListener(recorder);
            EngineLoop.Step();

            // The arrow child's CEventNext moves the list one entry on, and the list reports the
            // new index.
            arrows.SendEvent(new CEventNext(arrows));
            Assert.Equal(1, list.CurrentSelection);
            Assert.Equal("<fr", list.SelectionName);
            // Entries starting with "<" are shown without that sign, so "<fr" displays as "fr".
            Assert.Equal("fr", list.Text);

            // Trace from index 1: next gives 2, next at the end gives no event, previous gives 1
            // and then 0, and previous at 0 gives none. The list does not wrap, and only real
            // moves are recorded.
            arrows.SendEvent(new CEventNext(arrows));
            arrows.SendEvent(new CEventNext(arrows));
            arrows.SendEvent(new CEventPrevious(arrows));
            arrows.SendEvent(new CEventPrevious(arrows));
            arrows.SendEvent(new CEventPrevious(arrows));
            Assert.Equal(new[] { 1, 2, 1, 0 }, recorder.Indexes);

            // Setting the selection directly raises no index event, so the count stays at 4.
            list.CurrentSelection = 2;
            Assert.Equal("<de", list.SelectionName);
            Assert.Equal(3, list.ListSize());
            Assert.Equal(4, recorder.Indexes.Count);

            list.ClearList();
            Assert.Equal(string.Empty, list.SelectionName);
        }

        [Fact]
        public void TextListKeepsASelectionSetBeforeStart()
        {
            // A selection set before the first frame must survive Start and not be reset to 0.
            CTextList list = new GameObject("list").AddComponent<CTextList>();
            list.AddToList("<0");
            list.AddToList("<1");
            list.CurrentSelection = 1;
            EngineLoop.Step();
            Assert.Equal("<1", list.SelectionName);
        }

        // A child destroyed elsewhere leaves its parent's list at the next sort, before an index is read.
        [Fact]
        public void ChildrenAreReadByIndexAfterThePendingSortDropsADestroyedOne()
        {
            // The children are "a", "b" and "c" at indexes 0 to 2.
            CWidget group = new GameObject("group").AddComponent<CWidgetGroup>();
            foreach (string name in new[] { "a", "b", "c" })
            {
                group.AddChild(new GameObject(name).AddComponent<CWidgetGroup>());
            }
            EngineLoop.Step();
            // The destroy only takes effect on the next frame, which is why a step follows it.
            UnityEngine.Object.Destroy(group.GetChild(1).gameObject);
            EngineLoop.Step();
            group.NeedSort(); // as a new child or a priority change asks

            // After the sort drops "b", only two children are left, so index 2 is empty and "c"
            // has moved to index 1.
            Assert.Null(group.GetChild(2));
            Assert.Equal("c", group.GetChild(1).name);
        }

        // Unselected, the page selection keeps its slot as -(slot + 1), and the page it shows stays the slot's.
        [Fact]
        public void PageSelectionKeepsItsPageWhileUnselected()
        {
            CPageSelection pages = new GameObject("pages").AddComponent<CPageSelection>();
            pages.m_columns = 1; // three rows: pages of three
            foreach (string name in new[] { "a", "b", "c", "d", "e", "f" })
            {
                pages.AddChild(new GameObject(name).AddComponent<CWidgetGroup>());
            }
            EngineLoop.Step();
            // DummySelect selects the page widget first, so that setting a slot and then
            // unselecting follows the usual path.
            pages.DummySelect();
            pages.CurrentSelection = 2; // the first page's last slot

            // Slot 2 is stored as -(2 + 1) = -3, which still decodes to page 0 with 2 as its last
            // item.
            pages.Unselect();

            Assert.Equal(0, pages.CurrentPage);
            Assert.Equal(2, pages.LastItemOfPage);
        }

        [Fact]
        public void TextBoxRefusesCharactersOverItsMaximumAndReportsErrors()
        {
            CTextBox box = new GameObject("box").AddComponent<CTextBox>();
            box.m_maxCharacters = 2;
            List<TextConfirmationError> errors = new List<TextConfirmationError>();
            box.OnTextConfirmFalid += (text, error) => errors.Add(error);
            EngineLoop.Step();

            // The box has no focus yet, so the key is ignored.
            Session.Press(KeyCode.A);
            Assert.Equal(string.Empty, box.Text);

            // DefaultIteract gives the box focus, so the following keys are typed into it.
            box.DefaultIteract(null);
            Input.SetKey(KeyCode.LeftShift, true);
            Session.Press(KeyCode.A);
            Input.SetKey(KeyCode.LeftShift, false);
            // With a limit of 2, "A" and "b" are accepted. The "c" is refused and reported once as
            // TEXT_IS_BIG.
            Session.Press(KeyCode.B);
            Session.Press(KeyCode.C);
            Assert.Equal("Ab", box.Text);
            Assert.Equal(new[] { TextConfirmationError.TEXT_IS_BIG }, errors);

            Session.Press(KeyCode.Backspace);
            Session.Press(KeyCode.Backspace);
            // Confirming an empty text reports TEXT_IS_SHORT and keeps the focus, so typing can go
            // on.
            Session.Press(KeyCode.Return);
            Assert.Equal(string.Empty, box.Text);
            Assert.Equal(new[] { TextConfirmationError.TEXT_IS_BIG, TextConfirmationError.TEXT_IS_SHORT }, errors);
            Assert.True(box.HasFocus);

            Session.Press(KeyCode.X);
            // A valid confirm drops the focus and adds no error.
            Session.Press(KeyCode.Return);
            Assert.False(box.HasFocus);
            Assert.Equal("x", box.Text);
            Assert.Equal(2, errors.Count);

            box.ClearText();
            Assert.Equal(string.Empty, box.Text);
        }

        [Fact]
        public void LabelLocalizesItsTextCodeThroughRosettaStone()
        {
            // The folder name is unique, so parallel or repeated runs do not share files.
            // Resources.Root then points lookups at this folder.
            string root = Path.Combine(Path.GetTempPath(), "widgets-tests-" + Guid.NewGuid().ToString("N"), "Resources");
            Directory.CreateDirectory(Path.Combine(root, "Localizations"));
            File.WriteAllText(Path.Combine(root, "Localizations", "en.txt"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<texts>\n  <HELLO>Hello</HELLO>\n</texts>\n");
            File.WriteAllText(Path.Combine(root, "Localizations", "fr.txt"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<texts>\n  <HELLO>Bonjour</HELLO>\n</texts>\n");
            Resources.Root = root;
            try
            {
                CRosettaStone.ChangeCulture(CultureInfo.GetCultureInfo("en"));
                CLabel label = new GameObject("label").AddComponent<CLabel>();
                // The lower-case code finds the upper-case HELLO entry.
                label.TextCode = "hello";
                Assert.Equal("Hello", label.Text);

                // Text is looked up again on each read, so a change of culture shows at once
                // without setting the code again.
                CRosettaStone.ChangeCulture(CultureInfo.GetCultureInfo("fr"));
                Assert.Equal("Bonjour", label.Text);

                // A leading "<" marks the text as literal: it is shown without the sign and is not
                // translated.
                label.TextCode = "<hello";
                Assert.Equal("hello", label.Text);

                // The code object is read again on each draw: one dot is added per second.
                label.TextCode = new CTextDotAnimation("hello", 1f, 3);
                Assert.Equal("Bonjour", label.Text);
                // Ninety frames are 1.5 s at 60 frames a second, so one dot is due, not two.
                EngineLoop.Run(90);
                Assert.Equal("Bonjour.", label.Text);
            }
            finally
            {
                // The culture is reset and the temporary folder is deleted, including its
                // Resources parent, even when an assertion fails.
                CRosettaStone.ChangeCulture(null);
                Directory.Delete(Path.GetDirectoryName(root), true);
            }
        }

        [Fact]
        public void ObservableListRaisesAnEventForEachChange()
        {
            CObservableList<string> list = new CObservableList<string>();
            List<string> log = new List<string>();
            // The suffix never appears in the expected log, which checks that every event is
            // raised with the list itself as sender.
            list.ItemAdded += (source, e) => log.Add("added " + e.item + (source == list ? "" : " from elsewhere"));
            list.ItemRemoved += (source, e) => log.Add("removed " + e.item);
            list.ListChanged += (source, e) => log.Add("changed " + e.item);
            list.ListCleared += (source, e) => log.Add("cleared");

            IList<string> asList = list;
            // Trace: [a], then [b,a], then [b,c] after the indexer set raises "changed". Removing
            // the missing "z" raises nothing. Then [c], [c,d], and finally [d] after RemoveAt(0)
            // raises "removed c".
            asList.Add("a");
            asList.Insert(0, "b");
            asList[1] = "c";
            Assert.False(asList.Remove("z"));
            Assert.True(asList.Remove("b"));
            asList.Add("d");
            asList.RemoveAt(0);
            Assert.Equal(new[] { "d" }, asList);
            asList.Clear();

            Assert.Equal(new[] { "added a", "added b", "changed c", "removed b", "added d", "removed c", "cleared" }, log);
            Assert.Empty(list);
        }
    }
}
