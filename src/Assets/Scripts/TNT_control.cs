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
            int num = 300;
            Vector3 localScale = this.transform.localScale;
            float num2 = localScale.x = (float) num;
            Vector3 vector = this.transform.localScale = localScale;
            int num3 = 300;
            Vector3 localScale2 = this.transform.localScale;
            float num4 = localScale2.z = (float) num3;
            Vector3 vector2 = this.transform.localScale = localScale2;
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
