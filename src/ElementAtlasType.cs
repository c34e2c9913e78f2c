/*
 * Holds one icon atlas per item type. Scene fills every field through Fill, taking the sprite word
 * from the name after atlasIconType, and makes an item button under Items from each variant-0
 * icon, so each field here yields two item buttons.
 */
using UnityEngine;

[System.Serializable]
public class ElementAtlasType {
    public UIAtlas atlasIconTypeBody;
    /// <summary>
    /// Scene turns Blush into the sprite word WBlush.
    /// </summary>
    public UIAtlas atlasIconTypeBlush;
    public UIAtlas atlasIconTypeEyes;
    public UIAtlas atlasIconTypeEyebow;
    public UIAtlas atlasIconTypeEyelash;
    public UIAtlas atlasIconTypeNose;
    public UIAtlas atlasIconTypeMouth;
    public UIAtlas atlasIconTypeHat;
    /// <summary>
    /// The item 1 icon is HatL_1_0; item 2 icons end in _F.
    /// </summary>
    public UIAtlas atlasIconTypeHatL;
    public UIAtlas atlasIconTypeHatM;
    public UIAtlas atlasIconTypeHatS;
    public UIAtlas atlasIconTypeHairL;
    public UIAtlas atlasIconTypeHairM;
    public UIAtlas atlasIconTypeHairS;
    public UIAtlas atlasIconTypeTop;
    public UIAtlas atlasIconTypeTopL;
    public UIAtlas atlasIconTypeTopM;
    public UIAtlas atlasIconTypeTopS;
    public UIAtlas atlasIconTypeShort;
    public UIAtlas atlasIconTypeDressL;
    public UIAtlas atlasIconTypeDressM;
    public UIAtlas atlasIconTypeDressS;
    public UIAtlas atlasIconTypeClosetL;
    public UIAtlas atlasIconTypeClosetM;
    public UIAtlas atlasIconTypeClosetS;
    public UIAtlas atlasIconTypeSockL;
    public UIAtlas atlasIconTypeSockM;
    public UIAtlas atlasIconTypeSockS;
    public UIAtlas atlasIconTypeShoesL;
    public UIAtlas atlasIconTypeShoesM;
    public UIAtlas atlasIconTypeShoesS;
    public UIAtlas atlasIconTypeAccessory;
    public UIAtlas atlasIconTypeBracelet;
    public UIAtlas atlasIconTypeEarring;
    public UIAtlas atlasIconTypeBag;
    public UIAtlas atlasIconTypeGroove;
    public UIAtlas atlasIconTypeHeaddress;
    public UIAtlas atlasIconTypeNecklace;
    public UIAtlas atlasIconTypeWing;
}
