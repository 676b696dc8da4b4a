/// <summary>
/// Sets up the playing field for the level stored under NextLevel when the scene starts. Levels map
/// three at a time onto a texture for Base, from textureLevel1 for levels 1 to 3 through
/// textureLevel13 for 37 to 39, with textureLevel14 for level 40 alone. Four levels also save a
/// weapon unlock flag to PlayerPrefs, which New_bonus copies in its own Start to allow that weapon
/// drop. Levels 34 to 39 additionally switch on the collider of SlowArea12 or SlowArea13.
/// </summary>
[System.Serializable()]
public class New_game : UnityEngine.MonoBehaviour
{
    public Game_control script_control;
    /// <summary>
    /// Object whose Renderer gets the level texture; without a Renderer on it the GetComponent call
    /// yields null and Start throws for any level from 1 to 40.
    /// </summary>
    public UnityEngine.GameObject Base;
    /// <summary>
    /// Colliders switched on only for levels 34 to 36 and 37 to 39; nothing here switches them off,
    /// so every other level keeps the state set in the scene.
    /// </summary>
    public UnityEngine.GameObject SlowArea12;
    public UnityEngine.GameObject SlowArea13;
    /// <summary>
    /// One texture per group of three levels, e.g. level 8 falls in 7 to 9 and uses textureLevel3.
    /// </summary>
    public UnityEngine.Texture textureLevel1;
    public UnityEngine.Texture textureLevel2;
    public UnityEngine.Texture textureLevel3;
    public UnityEngine.Texture textureLevel4;
    public UnityEngine.Texture textureLevel5;
    public UnityEngine.Texture textureLevel6;
    public UnityEngine.Texture textureLevel7;
    public UnityEngine.Texture textureLevel8;
    public UnityEngine.Texture textureLevel9;
    public UnityEngine.Texture textureLevel10;
    public UnityEngine.Texture textureLevel11;
    public UnityEngine.Texture textureLevel12;
    public UnityEngine.Texture textureLevel13;
    public UnityEngine.Texture textureLevel14;
    public virtual void Start()
    {
        // GetInt returns 0 for an unset key; 0, negatives and anything above 40 match no branch,
        // leaving Base, both areas and all unlock flags as they already are.
        int level = UnityEngine.PlayerPrefs.GetInt("NextLevel");
        if (level == 1)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel1;
        }
        else if (level == 2)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel1;
        }
        else if (level == 3)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel1;
        }
        else if (level == 4)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel2;
        }
        else if (level == 5)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel2;
        }
        else if (level == 6)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel2;
        }
        else if (level == 7)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel3;
        }
        else if (level == 8)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel3;
        }
        else if (level == 9)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel3;
        }
        else if (level == 10)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel4;
            // The unlock is written only when level 10 itself starts; later levels rely on
            // PlayerPrefs keeping it. New_bonus reads DrobUse in its Start, so whether it sees a
            // value written here in the same scene depends on which Start runs first.
            UnityEngine.PlayerPrefs.SetInt("DrobUse", 1);
        }
        else if (level == 11)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel4;
        }
        else if (level == 12)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel4;
        }
        else if (level == 13)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel5;
        }
        else if (level == 14)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel5;
        }
        else if (level == 15)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel5;
        }
        else if (level == 16)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel6;
            // Level 16 stores SniperUse, which New_bonus checks for its type 3 drop.
            UnityEngine.PlayerPrefs.SetInt("SniperUse", 1);
        }
        else if (level == 17)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel6;
        }
        else if (level == 18)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel6;
        }
        else if (level == 19)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel7;
        }
        else if (level == 20)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel7;
        }
        else if (level == 21)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel7;
            // Level 21 stores FugasUse, checked for type 4, alongside the texture for levels 19 to
            // 21.
            UnityEngine.PlayerPrefs.SetInt("FugasUse", 1);
        }
        else if (level == 22)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel8;
        }
        else if (level == 23)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel8;
        }
        else if (level == 24)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel8;
            // Level 24 stores MinometUse, checked for type 5; no level after it writes any unlock
            // flag.
            UnityEngine.PlayerPrefs.SetInt("MinometUse", 1);
        }
        else if (level == 25)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel9;
        }
        else if (level == 26)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel9;
        }
        else if (level == 27)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel9;
        }
        else if (level == 28)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel10;
        }
        else if (level == 29)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel10;
        }
        else if (level == 30)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel10;
        }
        else if (level == 31)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel11;
        }
        else if (level == 32)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel11;
        }
        else if (level == 33)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel11;
        }
        else if (level == 34)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel12;
            // Enabling the collider makes SlowArea12 take part in physics and trigger checks for
            // levels 34 to 36 only.
            this.SlowArea12.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 35)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel12;
            this.SlowArea12.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 36)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel12;
            this.SlowArea12.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 37)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel13;
            // Same for SlowArea13 on levels 37 to 39; SlowArea12 is left untouched here.
            this.SlowArea13.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 38)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel13;
            this.SlowArea13.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 39)
        {
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel13;
            this.SlowArea13.GetComponent<UnityEngine.Collider>().enabled = true;
        }
        else if (level == 40)
        {
            // Level 40 is the only level using textureLevel14 and enables neither area.
            this.Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.textureLevel14;
        }
    }

    public virtual void Main()
    {
    }
}
