// Stand-in for the Behave runtime's Tree (Behave.Runtime): only the members the game calls.
// A tree's design is the game's data (the library the Behave editor compiles): Resources/Behave/<name>.json,
//   { "frequency": 4, "root": node }, a node being one of
//   { "priority": [nodes] }   asks the agent's SelectTopPriority which child comes first (the others follow in
//                             their order); the first child that doesn't fail gives the result, else Failure;
//   { "sequence": [nodes] }   runs its children in order while they succeed; a child's Failure or Running is its result;
//   { "action": "Name", "string": "", "float": 0 }   calls the agent's TickNameAction(tree, string, float, agent, null).
// Nodes are numbered depth-first from 0 (the IDs SelectTopPriority gets). Each Tick walks the design from its root
// and returns the root's result; Running holds the branch for that tick. An action whose handler the agent
// lacks, and a tree whose name has no design, hand the tick to agent.Tick(tree, init), init being true on the first
// tick after the tree is built or Reset. Frequency is the design's (4 ticks a second without one). Reset restarts the
// walk and hands the reset to the agent (agent.Reset(tree)).
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Behave.Runtime
{
    public class Tree
    {
        private const float DefaultFrequency = 4f;

        private delegate BehaveResult ActionHandler(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);

        private sealed class Node
        {
            internal int m_id;
            internal string m_kind;
            internal Node[] m_children = new Node[0];
            internal ActionHandler m_handler;
            internal string m_string = string.Empty;
            internal float m_float;
        }

        private readonly string m_name;
        private readonly IAgent m_agent;
        private readonly float m_frequency = DefaultFrequency;
        private readonly Node m_root;
        private bool m_init = true;

        public Tree(string name, IAgent agent)
        {
            m_name = name;
            m_agent = agent;
            TextAsset design = name == null ? null : Resources.Load("Behave/" + name, typeof(TextAsset)) as TextAsset;
            if (design == null)
            {
                m_root = new Node { m_kind = "action" };
                return;
            }
            JObject json = JObject.Parse(design.text);
            if (json["frequency"] != null)
            {
                m_frequency = (float)json["frequency"];
            }
            int next = 0;
            m_root = Read((JObject)json["root"], ref next);
        }

        public string Name
        {
            get { return m_name; }
        }

        public float Frequency
        {
            get { return m_frequency; }
        }

        public BehaveResult Tick()
        {
            bool init = m_init;
            m_init = false;
            return Walk(m_root, init);
        }

        public void Reset()
        {
            m_init = true;
            m_agent.Reset(this);
        }

        private Node Read(JObject json, ref int next)
        {
            Node node = new Node { m_id = next++ };
            foreach (string kind in new[] { "priority", "sequence" })
            {
                if (json[kind] is JArray children)
                {
                    node.m_kind = kind;
                    List<Node> read = new List<Node>();
                    foreach (JToken child in children)
                    {
                        read.Add(Read((JObject)child, ref next));
                    }
                    node.m_children = read.ToArray();
                    return node;
                }
            }
            node.m_kind = "action";
            node.m_string = (string)json["string"] ?? string.Empty;
            node.m_float = json["float"] != null ? (float)json["float"] : 0f;
            MethodInfo method = m_agent.GetType().GetMethod("Tick" + (string)json["action"] + "Action", BindingFlags.Public | BindingFlags.Instance, null,
                new[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (method != null && method.ReturnType == typeof(BehaveResult))
            {
                node.m_handler = (ActionHandler)Delegate.CreateDelegate(typeof(ActionHandler), m_agent, method);
            }
            return node;
        }

        private BehaveResult Walk(Node node, bool init)
        {
            if (node.m_kind == "sequence")
            {
                foreach (Node child in node.m_children)
                {
                    BehaveResult result = Walk(child, init);
                    if (result != BehaveResult.Success)
                    {
                        return result;
                    }
                }
                return BehaveResult.Success;
            }
            if (node.m_kind == "priority")
            {
                List<Node> left = new List<Node>(node.m_children);
                while (left.Count > 0)
                {
                    int top = m_agent.SelectTopPriority(this, left.ConvertAll(n => n.m_id).ToArray());
                    Node child = left.Find(n => n.m_id == top) ?? left[0];
                    left.Remove(child);
                    BehaveResult result = Walk(child, init);
                    if (result != BehaveResult.Failure)
                    {
                        return result;
                    }
                }
                return BehaveResult.Failure;
            }
            if (node.m_handler == null)
            {
                return m_agent.Tick(this, init);
            }
            return node.m_handler(this, node.m_string, node.m_float, m_agent, null);
        }
    }
}
