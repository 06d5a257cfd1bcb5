// Stand-in for the RAIN AI plug-in: only the members that src/, the start and the tests call.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Action
{
    public class RAINActionAttribute : System.Attribute
    {
    }

    /// <summary>
    /// Only SUCCESS exists in this stub; RAIN's ActionResult also has RUNNING and FAILURE.
    /// </summary>
    public enum ActionResult
    {
        SUCCESS
    }

    public abstract class RAINAction
    {
        public string actionName;

        public virtual void Start(RAIN.Core.AI ai)
        {
        }

        public abstract ActionResult Execute(RAIN.Core.AI ai);

        public virtual void Stop(RAIN.Core.AI ai)
        {
        }
    }
}

namespace RAIN.Core
{
    public class AI
    {
        public GameObject Body;
        public WorkingMemory WorkingMemory = new();
    }

    public class WorkingMemory
    {
        private readonly Dictionary<string, object> items = new();

        public T GetItem<T>(string name) => (T)items[name];

        public void SetItem(string name, object value) => items[name] = value;
    }
}

namespace RAIN.Animation { }
namespace RAIN.Serialization { }
namespace RAIN.Motion { }
