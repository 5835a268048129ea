// Stand-in for UnityEngine (headless): the host's physics step (trigger and collision messages from overlapping collider bounds) and user layer names.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Host
    {
        sealed class Contact
        {
            public Collider a, b;
            public bool trigger;
        }

        static Dictionary<(int, int), Contact> contacts = new Dictionary<(int, int), Contact>();
        static readonly Dictionary<(Type, string), MethodInfo> handlers = new Dictionary<(Type, string), MethodInfo>();

        public static void NameLayer(int layer, string name) => LayerMask.Names[layer] = name;

        static partial void PhysicsStep()
        {
            Playables.PlayableDirector.Tick();
            List<Collider> all = Physics.Colliders(Physics.AllLayers, QueryTriggerInteraction.Collide);
            var bounds = new Bounds[all.Count];
            var bodies = new Rigidbody[all.Count];
            for (int i = 0; i < all.Count; i++) { bounds[i] = all[i].bounds; bodies[i] = all[i].attachedRigidbody; }
            var now = new Dictionary<(int, int), Contact>();
            for (int i = 0; i < all.Count; i++)
                for (int j = 0; j < all.Count && bodies[i] != null; j++)
                {
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    // Contacts come from intersecting world-space bounds boxes rather than the
                    // colliders' true shapes as in Unity, so a sphere or capsule can report Enter
                    // while its box corner overlaps, before Unity would.
                    if (rb != null && j <= i || ra == rb || !bounds[i].Intersects(bounds[j])) continue;
                    bool trigger = all[i].isTrigger || all[j].isTrigger;
                    if (!trigger && (ra == null || ra.isKinematic) && (rb == null || rb.isKinematic)) continue;
                    int ia = all[i].GetInstanceID(), ib = all[j].GetInstanceID();
                    var key = ia < ib ? (ia, ib) : (ib, ia);
                    now[key] = contacts.TryGetValue(key, out Contact old) && old.trigger == trigger ? old : new Contact { a = all[i], b = all[j], trigger = trigger };
                }
            Dictionary<(int, int), Contact> before = contacts;
            contacts = now;
            foreach (var kv in now)
                Notify(kv.Value, before.ContainsKey(kv.Key) ? "Stay" : "Enter");
            foreach (var kv in before)
                if (!now.ContainsKey(kv.Key) && kv.Value.a.Active && kv.Value.b.Active) Notify(kv.Value, "Exit");
        }

        static void Notify(Contact c, string phase)
        {
            if (c.trigger)
            {
                Send(c.a, "OnTrigger" + phase, c.b);
                Send(c.b, "OnTrigger" + phase, c.a);
                return;
            }
            Vector3 va = c.a.attachedRigidbody != null ? c.a.attachedRigidbody.velocity : Vector3.zero;
            Vector3 vb = c.b.attachedRigidbody != null ? c.b.attachedRigidbody.velocity : Vector3.zero;
            Send(c.a, "OnCollision" + phase, new Collision(c.b, va - vb));
            Send(c.b, "OnCollision" + phase, new Collision(c.a, vb - va));
        }

        static void Send(Collider self, string message, object arg)
        {
            if (self == null) return;
            var targets = new List<GameObject> { self.gameObject };
            Rigidbody body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) targets.Add(body.gameObject);
            foreach (GameObject go in targets)
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                {
                    if (mb == null) continue;
                    MethodInfo m = Handler(mb.GetType(), message);
                    if (m == null) continue;
                    try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                }
        }

        static MethodInfo Handler(Type type, string message)
        {
            if (handlers.TryGetValue((type, message), out MethodInfo found)) return found;
            Type argType = message.StartsWith("OnTrigger") ? typeof(Collider) : typeof(Collision);
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name == message && (ps.Length == 0 || ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(argType))) { found = m; break; }
                }
            return handlers[(type, message)] = found;
        }
    }
}
