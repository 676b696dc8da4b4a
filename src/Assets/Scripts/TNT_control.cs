/*
 * Applies blast damage from a short-lived zone. The zone is 300 units wide on x and z and exists
 * for half a second. Every collider it touches is sent to the shared Hit_control.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts
{
    [Serializable]
    public class TNT_control : MonoBehaviour
    {
        private Hit_control hit_control;

        public TNT_control()
        {
        }
        
        public virtual void Start()
        {
            this.hit_control = (Hit_control) GameObject.Find("ScriptControl").GetComponent("Hit_control");
            // Only x and z are set, so the y scale keeps its prefab value.
            Vector3 localScale = this.transform.localScale;
            localScale.x = 300f;
            localScale.z = 300f;
            this.transform.localScale = localScale;
            Destroy(this.gameObject, 0.5f);
        }


        public virtual void OnTriggerEnter(Collider other)
        {
            // Integer Random.Range excludes its maximum, so normal damage is 50 to 99 per contact.
            this.hit_control.HitControl(other, 50, 100);
        }
        
        public virtual void Main()
        {
        }
    }
}
