/*
 * Holds one sprite per drawn slot of the model; Scene creates a child of Model for every field,
 * named after it, and Scene.Model reports the fields whose sprite is active with a non-empty name,
 * keyed by field name. Layered types use two slots, front and back, as in spriteHatLF and
 * spriteHatLB, which the tests expect to show HatL_2_0_F and HatL_2_0_B.
 */
using UnityEngine;

[System.Serializable]
public class ElementSprite {
    public UISprite spriteBody;
    public UISprite spriteBlush;
    public UISprite spriteEyes;
    public UISprite spriteEyebow;
    public UISprite spriteEyelash;
    public UISprite spriteNose;
    public UISprite spriteMouth;
    public UISprite spriteHat;
    public UISprite spriteHatLF;
    public UISprite spriteHatLB;
    public UISprite spriteHatM;
    public UISprite spriteHatS;
    public UISprite spriteHairLF;
    public UISprite spriteHairLB;
    public UISprite spriteHairM;
    public UISprite spriteHairS;
    public UISprite spriteTop;
    public UISprite spriteTopL;
    public UISprite spriteTopM;
    public UISprite spriteTopS;
    public UISprite spriteShort;
    public UISprite spriteDressL;
    public UISprite spriteDressM;
    public UISprite spriteDressS;
    public UISprite spriteClosetL;
    public UISprite spriteClosetM;
    public UISprite spriteClosetS;
    public UISprite spriteSockL;
    public UISprite spriteSockM;
    public UISprite spriteSockS;
    public UISprite spriteShoesL;
    public UISprite spriteShoesM;
    public UISprite spriteShoesS;
    public UISprite spriteAccessory;
    public UISprite spriteBracelet;
    public UISprite spriteEarring;
    public UISprite spriteBagF;
    public UISprite spriteBagB;
    public UISprite spriteGrooveF;
    public UISprite spriteGrooveB;
    public UISprite spriteHeaddress;
    public UISprite spriteNecklace;
    public UISprite spriteWing;
}
