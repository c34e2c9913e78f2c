/*
 * Holds the NGUI atlases that contain the model art for each outfit and face category, for
 * assignment in the Unity inspector. ItemController reads the field that matches the first part of
 * a clicked item name, then looks up the item's sprite names in that atlas. Categories drawn in
 * several sizes have a separate atlas for each size, such as the L, M and S fields.
 */
using UnityEngine;

[System.Serializable]
public class ElementAtlas {
    public UIAtlas atlasBody;
    public UIAtlas atlasBlush;
    public UIAtlas atlasEyes;
    public UIAtlas atlasEyebow;
    public UIAtlas atlasEyelash;
    public UIAtlas atlasNose;
    public UIAtlas atlasMouth;
    public UIAtlas atlasHat;
    public UIAtlas atlasHatL;
    public UIAtlas atlasHatM;
    public UIAtlas atlasHatS;
    public UIAtlas atlasHairL;
    public UIAtlas atlasHairM;
    public UIAtlas atlasHairS;
    public UIAtlas atlasJacket;
    public UIAtlas atlasTop;
    public UIAtlas atlasTopL;
    public UIAtlas atlasTopM;
    public UIAtlas atlasTopS;
    public UIAtlas atlasShort;
    public UIAtlas atlasDressL;
    public UIAtlas atlasDressM;
    public UIAtlas atlasDressS;
    public UIAtlas atlasClosetL;
    public UIAtlas atlasClosetM;
    public UIAtlas atlasClosetS;
    public UIAtlas atlasSockL;
    public UIAtlas atlasSockM;
    public UIAtlas atlasSockS;
    public UIAtlas atlasShoesL;
    public UIAtlas atlasShoesM;
    public UIAtlas atlasShoesS;
    public UIAtlas atlasAccessory;
    public UIAtlas atlasBracelet;
    public UIAtlas atlasEarring;
    public UIAtlas atlasBag;
    public UIAtlas atlasGroove;
    public UIAtlas atlasHeaddress;
    public UIAtlas atlasNecklace;
    public UIAtlas atlasWing;
}
