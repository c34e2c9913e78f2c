/*
 * Handles taps on item icons and on variant icons for a dress-up model. OnclickItem splits
 * GameController.gameObjectName on underscores and uses the first part to pick three things: the
 * model's target UISprite, the atlas of model art and the atlas of variant icons. It then puts the
 * item on, or takes it off if that same item is already showing. When the icon atlas holds more
 * than one variant of the item, ReplaceSprite opens the variant panel and SetupItemType fills it
 * with buttons wired to typeController. OnclickItemType then renames the sprite chosen by the most
 * recent OnclickItem, so it depends on an earlier OnclickItem having set currentSprite.
 */
using UnityEngine;

public class ItemController : MonoBehaviour
{
    /// <summary>
    /// Used only to call ShowPanelType when the clicked item has more than one variant.
    /// </summary>
    public GameController gameController;
    /// <summary>
    /// Parent of the variant buttons built by SetupItemType. Its local y and its UIPanel clip
    /// offset are reset each time the list is rebuilt, so it must carry a UIPanel component.
    /// </summary>
    public GameObject scrollViewType;
    /// <summary>
    /// Instantiated once per variant. It must have a UISprite and a UIButton, because SetupItemType
    /// reads both with GetComponent.
    /// </summary>
    public GameObject prefabsItem;
    public EventDelegate itemController;
    /// <summary>
    /// Added to the onClick list of every variant button, so pressing one runs whatever handler
    /// this delegate names.
    /// </summary>
    public EventDelegate typeController;
    public AudioSource audio;
    public AudioClip select;
    /// <summary>
    /// Look-up tables: each switch case in OnclickItem takes the field for its category from
    /// elementSprite, elementAtlas and elementAtlasType.
    /// </summary>
    public ElementSprite elementSprite;
    public ElementAtlas elementAtlas;
    public ElementAtlasType elementAtlasType;
    /// <summary>
    /// The target slot chosen by the most recent OnclickItem. These fields carry over between
    /// clicks, and OnclickItemType writes into currentSprite and currentSpriteBehind without
    /// choosing a slot itself.
    /// </summary>
    private UISprite currentSprite;
    private UIAtlas currentAtlasModel;
    private UIAtlas currentIconTypeAtlas;
    /// <summary>
    /// The back layer for two-layer items. Only the HatL, HairL, Bag and Groove cases assign it,
    /// and it keeps its last value otherwise.
    /// </summary>
    private UISprite currentSpriteBehind;
    /// <summary>
    /// The underscore parts of the last clicked name. Part 0 selects the switch case, and parts 0
    /// and 1 form the item key, for example "SockM_4" from "SockM_4_x".
    /// </summary>
    private string[] splitNameItem;
    /// <summary>
    /// The parts of a currently shown sprite's name, compared with splitNameItem only inside
    /// CheckReplace.
    /// </summary>
    private string[] splitNameSprite;
    /// <summary>
    /// True means the click puts the item on. CheckReplace or the Jacket case set it to false, and
    /// then the block at the end of OnclickItem does nothing.
    /// </summary>
    private bool isReplace;

    void Start()
    {
        // OnclickItem sets this to true again on every click, so this starting value matters only
        // before the first click.
        isReplace = true;
    }

    void Update()
    {

    }

    /// <summary>
    /// Empties the names of all four hat sprites. A hat of another size then no longer counts as
    /// shown, and it draws nothing if its object is enabled again later.
    /// </summary>
    private void SetNullHat()
    {
        elementSprite.spriteHatS.spriteName = string.Empty;
        elementSprite.spriteHatM.spriteName = string.Empty;
        elementSprite.spriteHatLF.spriteName = string.Empty;
        elementSprite.spriteHatLB.spriteName = string.Empty;
    }

    /// <summary>
    /// Same clearing pattern as SetNullHat, applied to the three sizes of each slot below; the
    /// single-sprite slots clear just one sprite.
    /// </summary>
    private void SetNullTop()
    {
        elementSprite.spriteTopS.spriteName = string.Empty;
        elementSprite.spriteTopM.spriteName = string.Empty;
        elementSprite.spriteTopL.spriteName = string.Empty;
    }

    private void SetNullDress()
    {
        elementSprite.spriteDressS.spriteName = string.Empty;
        elementSprite.spriteDressM.spriteName = string.Empty;
        elementSprite.spriteDressL.spriteName = string.Empty;
    }

    private void SetNullCloset()
    {
        elementSprite.spriteClosetS.spriteName = string.Empty;
        elementSprite.spriteClosetM.spriteName = string.Empty;
        elementSprite.spriteClosetL.spriteName = string.Empty;
    }

    private void SetNullSock()
    {
        elementSprite.spriteSockS.spriteName = string.Empty;
        elementSprite.spriteSockM.spriteName = string.Empty;
        elementSprite.spriteSockL.spriteName = string.Empty;
    }

    private void SetNullShoes()
    {
        elementSprite.spriteShoesS.spriteName = string.Empty;
        elementSprite.spriteShoesM.spriteName = string.Empty;
        elementSprite.spriteShoesL.spriteName = string.Empty;
    }

    private void SetNullBracelet()
    {
        elementSprite.spriteBracelet.spriteName = string.Empty;
    }

    private void SetNullEarring()
    {
        elementSprite.spriteEarring.spriteName = string.Empty;
    }

    /// <summary>
    /// The bag has a front and a back sprite, and both are always cleared together.
    /// </summary>
    private void SetNullBag()
    {
        elementSprite.spriteBagF.spriteName = string.Empty;
        elementSprite.spriteBagB.spriteName = string.Empty;
    }

    private void SetNullGroove()
    {
        elementSprite.spriteGrooveF.spriteName = string.Empty;
        elementSprite.spriteGrooveB.spriteName = string.Empty;
    }

    private void SetNullHeaddress()
    {
        elementSprite.spriteHeaddress.spriteName = string.Empty;
    }

    private void SetNullNecklace()
    {
        elementSprite.spriteNecklace.spriteName = string.Empty;
    }

    private void SetNullWing()
    {
        elementSprite.spriteWing.spriteName = string.Empty;
    }

    /// <summary>
    /// Arguments come in S, M, L-front, L-back order. Every caller passes at most one size as true,
    /// plus the back layer for a two-layer large hat, so calling this hides every other hat size.
    /// </summary>
    private void SetActiveHat(bool isS, bool isM, bool isLF, bool isLB)
    {
        elementSprite.spriteHatS.gameObject.SetActive(isS);
        elementSprite.spriteHatM.gameObject.SetActive(isM);
        elementSprite.spriteHatLF.gameObject.SetActive(isLF);
        elementSprite.spriteHatLB.gameObject.SetActive(isLB);
    }

    /// <summary>
    /// Same layout as SetActiveHat. Hair never has all four set to false by a caller, so after any
    /// hair click exactly one size is active, plus the back layer for two-layer long hair.
    /// </summary>
    private void SetActiveHair(bool isS, bool isM, bool isLF, bool isLB)
    {
        elementSprite.spriteHairS.gameObject.SetActive(isS);
        elementSprite.spriteHairM.gameObject.SetActive(isM);
        elementSprite.spriteHairLF.gameObject.SetActive(isLF);
        elementSprite.spriteHairLB.gameObject.SetActive(isLB);
    }

    /// <summary>
    /// For the three-size slots, callers pass at most one true to show that size and hide the
    /// others, or all false to hide the whole slot.
    /// </summary>
    private void SetActiveTop(bool isS, bool isM, bool isL)
    {
        elementSprite.spriteTopS.gameObject.SetActive(isS);
        elementSprite.spriteTopM.gameObject.SetActive(isM);
        elementSprite.spriteTopL.gameObject.SetActive(isL);
    }

    private void SetActiveDress(bool isS, bool isM, bool isL)
    {
        elementSprite.spriteDressS.gameObject.SetActive(isS);
        elementSprite.spriteDressM.gameObject.SetActive(isM);
        elementSprite.spriteDressL.gameObject.SetActive(isL);
    }

    private void SetActiveCloset(bool isS, bool isM, bool isL)
    {
        elementSprite.spriteClosetS.gameObject.SetActive(isS);
        elementSprite.spriteClosetM.gameObject.SetActive(isM);
        elementSprite.spriteClosetL.gameObject.SetActive(isL);
    }

    private void SetActiveSock(bool isS, bool isM, bool isL)
    {
        elementSprite.spriteSockS.gameObject.SetActive(isS);
        elementSprite.spriteSockM.gameObject.SetActive(isM);
        elementSprite.spriteSockL.gameObject.SetActive(isL);
    }

    private void SetActiveShoes(bool isS, bool isM, bool isL)
    {
        elementSprite.spriteShoesS.gameObject.SetActive(isS);
        elementSprite.spriteShoesM.gameObject.SetActive(isM);
        elementSprite.spriteShoesL.gameObject.SetActive(isL);

    }
    private void SetActiveBracelet(bool isBracelet)
    {
        elementSprite.spriteBracelet.gameObject.SetActive(isBracelet);
    }

    private void SetActiveEarring(bool isSet)
    {
        elementSprite.spriteEarring.gameObject.SetActive(isSet);
    }

    /// <summary>
    /// Front and back share one flag, so the bag always shows or hides both layers together.
    /// </summary>
    private void SetActiveBag(bool isSet)
    {
        elementSprite.spriteBagF.gameObject.SetActive(isSet);
        elementSprite.spriteBagB.gameObject.SetActive(isSet);
    }

    private void SetActiveGroove(bool isSet)
    {
        elementSprite.spriteGrooveF.gameObject.SetActive(isSet);
        elementSprite.spriteGrooveB.gameObject.SetActive(isSet);
    }

    private void SetActiveHeaddress(bool isSet)
    {
        elementSprite.spriteHeaddress.gameObject.SetActive(isSet);
    }

    private void SetActiveNecklace(bool isSet)
    {
        elementSprite.spriteNecklace.gameObject.SetActive(isSet);
    }

    private void SetActiveWing(bool isSet)
    {
        elementSprite.spriteWing.gameObject.SetActive(isSet);
    }

    /// <summary>
    /// Button handler for item icons. The clicked object's name comes from the static
    /// GameController.gameObjectName, not from a parameter.
    /// </summary>
    public void OnclickItem()
    {
        // While the static GameController.isMoving flag is set, the click is ignored before any
        // sound plays or any state changes.
        if (GameController.isMoving)
        {
            return;
        }
        audio.PlayOneShot(select);
        // Reset on every click, so a toggle-off on the previous click does not block this one.
        isReplace = true;
        // For example, "ShoesS_2" splits into "ShoesS" and "2". Names need at least two parts,
        // because part 1 is read when the item key is built.
        splitNameItem = GameController.gameObjectName.Split('_');
        switch (splitNameItem[0])
        {
            // The single-sprite slots from here to Hat have no CheckReplace, so clicking the item
            // already shown applies it again instead of removing it.
            case "Body":
                currentSprite = elementSprite.spriteBody;
                currentAtlasModel = elementAtlas.atlasBody;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeBody;
                break;
            case "WBlush":
                currentSprite = elementSprite.spriteBlush;
                currentAtlasModel = elementAtlas.atlasBlush;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeBlush;
                break;
            case "Eyes":
                currentSprite = elementSprite.spriteEyes;
                currentAtlasModel = elementAtlas.atlasEyes;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeEyes;
                break;
            case "Eyebow":
                currentSprite = elementSprite.spriteEyebow;
                currentAtlasModel = elementAtlas.atlasEyebow;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeEyebow;
                break;
            case "Eyelash":
                currentSprite = elementSprite.spriteEyelash;
                currentAtlasModel = elementAtlas.atlasEyelash;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeEyelash;
                break;
            case "Nose":
                currentSprite = elementSprite.spriteNose;
                currentAtlasModel = elementAtlas.atlasNose;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeNose;
                break;
            case "Mouth":
                currentSprite = elementSprite.spriteMouth;
                currentAtlasModel = elementAtlas.atlasMouth;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeMouth;
                break;
            case "Hat":
                currentSprite = elementSprite.spriteHat;
                currentAtlasModel = elementAtlas.atlasHat;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeHat;
                break;
            case "HatL":
                // CheckReplace runs first. If the front large-hat sprite already shows this item,
                // the sprite is blanked and isReplace turns false, so the else branch hides every
                // hat and the item comes off.
                CheckReplace(elementSprite.spriteHatLF);
                if (isReplace)
                {
                    // Every hat size is emptied and only the large front is shown, so a small or
                    // medium hat shown before disappears.
                    SetNullHat();
                    SetActiveHat(false, false, true, false);

                    // More than three parts marks a two-layer hat, so the back sprite is shown
                    // too. The same test at the end of OnclickItem chooses the two-layer
                    // ReplaceSprite.
                    if (splitNameItem.Length > 3)
                    {
                        SetActiveHat(false, false, true, true);
                    }

                    currentSprite = elementSprite.spriteHatLF;
                    currentSpriteBehind = elementSprite.spriteHatLB;
                    currentAtlasModel = elementAtlas.atlasHatL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeHatL;

                }
                else
                {
                    SetActiveHat(false, false, false, false);
                }
                break;
            case "HatM":

                CheckReplace(elementSprite.spriteHatM);
                if (isReplace)
                {
                    SetNullHat();
                    SetActiveHat(false, true, false, false);
                    currentSprite = elementSprite.spriteHatM;
                    currentAtlasModel = elementAtlas.atlasHatM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeHatM;
                }
                else
                {
                    SetActiveHat(false, false, false, false);
                }
                break;
            case "HatS":

                CheckReplace(elementSprite.spriteHatS);
                if (isReplace)
                {
                    SetNullHat();
                    SetActiveHat(true, false, false, false);
                    currentSprite = elementSprite.spriteHatS;
                    currentAtlasModel = elementAtlas.atlasHatS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeHatS;
                }
                else
                {
                    SetActiveHat(false, false, false, false);
                }
                break;
            case "HairL":

                // Hair is never passed to CheckReplace, so clicking the current hair keeps it on;
                // only the size objects are switched and the target slot is reset.
                SetActiveHair(false, false, true, false);

                if (splitNameItem.Length > 3)
                {
                    SetActiveHair(false, false, true, true);
                }

                currentSprite = elementSprite.spriteHairLF;
                currentSpriteBehind = elementSprite.spriteHairLB;
                currentAtlasModel = elementAtlas.atlasHairL;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeHairL;
                break;
            case "HairM":
                SetActiveHair(false, true, false, false);
                currentSprite = elementSprite.spriteHairM;
                currentAtlasModel = elementAtlas.atlasHairM;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeHairM;
                break;
            case "HairS":
                SetActiveHair(true, false, false, false);
                currentSprite = elementSprite.spriteHairS;
                currentAtlasModel = elementAtlas.atlasHairS;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeHairS;
                break;
            case "Jacket":
                // Jacket only clears isReplace, so the click plays the sound and changes nothing
                // on the model.
                isReplace = false;
                break;
            case "Top":
                currentSprite = elementSprite.spriteTop;
                currentAtlasModel = elementAtlas.atlasTop;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeTop;
                break;
            case "Short":
                currentSprite = elementSprite.spriteShort;
                currentAtlasModel = elementAtlas.atlasShort;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeShort;
                break;
            case "TopS":
                // Each top and dress case first hides every closet sprite, and each closet case
                // hides every top and dress. After any of these clicks, a closet item is therefore
                // never shown alongside a top or a dress.
                SetActiveCloset(false, false, false);

                // A top hidden by a closet click keeps its sprite name. CheckReplace also requires
                // activeSelf, though, so clicking that top again puts it back on instead of
                // removing it.
                CheckReplace(elementSprite.spriteTopS);
                if (isReplace)
                {
                    SetNullTop();
                    SetActiveTop(true, false, false);
                    currentSprite = elementSprite.spriteTopS;
                    currentAtlasModel = elementAtlas.atlasTopS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeTopS;
                }
                else
                {
                    SetActiveTop(false, false, false);
                }
                break;
            case "TopM":
                SetActiveCloset(false, false, false);

                CheckReplace(elementSprite.spriteTopM);
                if (isReplace)
                {
                    SetNullTop();
                    SetActiveTop(false, true, false);
                    currentSprite = elementSprite.spriteTopM;
                    currentAtlasModel = elementAtlas.atlasTopM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeTopM;
                }
                else
                {
                    SetActiveTop(false, false, false);
                }

                break;
            case "TopL":
                SetActiveCloset(false, false, false);

                CheckReplace(elementSprite.spriteTopL);
                if (isReplace)
                {
                    SetNullTop();
                    SetActiveTop(false, false, true);
                    currentSprite = elementSprite.spriteTopL;
                    currentAtlasModel = elementAtlas.atlasTopL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeTopL;
                }
                else
                {
                    SetActiveTop(false, false, false);
                }

                break;
            case "DressS":
                // Same toggle pattern as the tops, applied to the three dress sprites.
                SetActiveCloset(false, false, false);

                CheckReplace(elementSprite.spriteDressS);
                if (isReplace)
                {

                    SetNullDress();
                    SetActiveDress(true, false, false);
                    currentSprite = elementSprite.spriteDressS;
                    currentAtlasModel = elementAtlas.atlasDressS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeDressS;
                }
                else
                {
                    SetActiveDress(false, false, false);
                }

                break;
            case "DressM":
                SetActiveCloset(false, false, false);
                CheckReplace(elementSprite.spriteDressM);
                if (isReplace)
                {
                    SetNullDress();
                    SetActiveDress(false, true, false);
                    currentSprite = elementSprite.spriteDressM;
                    currentAtlasModel = elementAtlas.atlasDressM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeDressM;
                }
                else
                {
                    SetActiveDress(false, false, false);
                }

                break;
            case "DressL":
                SetActiveCloset(false, false, false);

                CheckReplace(elementSprite.spriteDressL);
                if (isReplace)
                {
                    SetNullDress();
                    SetActiveDress(false, false, true);
                    currentSprite = elementSprite.spriteDressL;
                    currentAtlasModel = elementAtlas.atlasDressL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeDressL;
                }
                else
                {
                    SetActiveDress(false, false, false);
                }

                break;
            case "ClosetS":

                // Tops and dresses are hidden but not emptied here; CheckReplace's activeSelf test
                // stops them from counting as shown.
                SetActiveTop(false, false, false);
                SetActiveDress(false, false, false);
                CheckReplace(elementSprite.spriteClosetS);
                if (isReplace)
                {
                    SetNullCloset();
                    SetActiveCloset(true, false, false);
                    currentSprite = elementSprite.spriteClosetS;
                    currentAtlasModel = elementAtlas.atlasClosetS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeClosetS;
                }
                else
                {
                    SetActiveCloset(false, false, false);
                }
                break;
            case "ClosetM":

                SetActiveTop(false, false, false);
                SetActiveDress(false, false, false);
                CheckReplace(elementSprite.spriteClosetM);
                if (isReplace)
                {
                    SetNullCloset();
                    SetActiveCloset(false, true, false);
                    currentSprite = elementSprite.spriteClosetM;
                    currentAtlasModel = elementAtlas.atlasClosetM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeClosetM;
                }
                else
                {
                    SetActiveCloset(false, false, false);
                }
                break;
            case "ClosetL":

                SetActiveTop(false, false, false);
                SetActiveDress(false, false, false);
                CheckReplace(elementSprite.spriteClosetL);
                if (isReplace)
                {
                    SetNullCloset();
                    SetActiveCloset(false, false, true);
                    currentSprite = elementSprite.spriteClosetL;
                    currentAtlasModel = elementAtlas.atlasClosetL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeClosetL;
                }
                else
                {
                    SetActiveCloset(false, false, false);
                }

                break;
            case "SockS":
                // Socks and shoes touch no other slot; each case only switches among its own three
                // sizes.
                CheckReplace(elementSprite.spriteSockS);
                if (isReplace)
                {

                    SetNullSock();
                    SetActiveSock(true, false, false);
                    currentSprite = elementSprite.spriteSockS;
                    currentAtlasModel = elementAtlas.atlasSockS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeSockS;
                }
                else
                {
                    SetActiveSock(false, false, false);
                }

                break;
            case "SockM":
                CheckReplace(elementSprite.spriteSockM);
                if (isReplace)
                {
                    SetNullSock();
                    SetActiveSock(false, true, false);
                    currentSprite = elementSprite.spriteSockM;
                    currentAtlasModel = elementAtlas.atlasSockM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeSockM;
                }
                else
                {
                    SetActiveSock(false, false, false);
                }

                break;
            case "SockL":
                CheckReplace(elementSprite.spriteSockL);
                if (isReplace)
                {
                    SetNullSock();
                    SetActiveSock(false, false, true);
                    currentSprite = elementSprite.spriteSockL;
                    currentAtlasModel = elementAtlas.atlasSockL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeSockL;
                }
                else
                {
                    SetActiveSock(false, false, false);
                }

                break;
            case "ShoesS":
                CheckReplace(elementSprite.spriteShoesS);
                if (isReplace)
                {
                    SetNullShoes();
                    SetActiveShoes(true, false, false);
                    currentSprite = elementSprite.spriteShoesS;
                    currentAtlasModel = elementAtlas.atlasShoesS;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeShoesS;
                }
                else
                {
                    SetActiveShoes(false, false, false);
                }

                break;
            case "ShoesM":
                CheckReplace(elementSprite.spriteShoesM);
                if (isReplace)
                {
                    SetNullShoes();
                    SetActiveShoes(false, true, false);

                    currentSprite = elementSprite.spriteShoesM;
                    currentAtlasModel = elementAtlas.atlasShoesM;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeShoesM;
                }
                else
                {
                    SetActiveShoes(false, false, false);
                }

                break;
            case "ShoesL":

                CheckReplace(elementSprite.spriteShoesL);
                if (isReplace)
                {
                    SetNullShoes();
                    SetActiveShoes(false, false, true);
                    currentSprite = elementSprite.spriteShoesL;
                    currentAtlasModel = elementAtlas.atlasShoesL;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeShoesL;
                }
                else
                {
                    SetActiveShoes(false, false, false);
                }

                break;

            // Accessory, like Body through Hat, has no CheckReplace and so cannot be removed by
            // clicking it again.
            case "Accessory":
                currentSprite = elementSprite.spriteAccessory;
                currentAtlasModel = elementAtlas.atlasAccessory;
                currentIconTypeAtlas = elementAtlasType.atlasIconTypeAccessory;
                break;
            case "Bracelet":
                // Bracelet, earring, headdress, necklace and wing are single-sprite slots that
                // still toggle: a second click on the shown item hides the slot.
                CheckReplace(elementSprite.spriteBracelet);
                if (isReplace)
                {
                    SetNullBracelet();
                    SetActiveBracelet(true);
                    currentSprite = elementSprite.spriteBracelet;
                    currentAtlasModel = elementAtlas.atlasBracelet;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeBracelet;
                }
                else
                {
                    SetActiveBracelet(false);
                }
                break;
            case "Earring":
                CheckReplace(elementSprite.spriteEarring);
                if (isReplace)
                {
                    SetNullEarring();
                    SetActiveEarring(true);
                    currentSprite = elementSprite.spriteEarring;
                    currentAtlasModel = elementAtlas.atlasEarring;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeEarring;
                }
                else
                {
                    SetActiveEarring(false);
                }
                break;
            case "Bag":
                // Only the front sprite is compared with the clicked item; SetNullBag and
                // SetActiveBag then handle the front and back together.
                CheckReplace(elementSprite.spriteBagF);
                if (isReplace)
                {
                    SetNullBag();
                    SetActiveBag(true);
                    currentSprite = elementSprite.spriteBagF;
                    // Bag and Groove set a back sprite, but the two-layer ReplaceSprite runs only
                    // when the clicked name has more than three parts.
                    currentSpriteBehind = elementSprite.spriteBagB;
                    currentAtlasModel = elementAtlas.atlasBag;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeBag;
                }
                else
                {
                    SetActiveBag(false);
                }
                break;
            case "Groove":
                CheckReplace(elementSprite.spriteGrooveF);
                if (isReplace)
                {
                    SetNullGroove();
                    SetActiveGroove(true);
                    currentSprite = elementSprite.spriteGrooveF;
                    currentSpriteBehind = elementSprite.spriteGrooveB;
                    currentAtlasModel = elementAtlas.atlasGroove;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeGroove;
                }
                else
                {
                    SetActiveGroove(false);
                }
                break;
            case "Headdress":
                CheckReplace(elementSprite.spriteHeaddress);
                if (isReplace)
                {
                    SetNullHeaddress();
                    SetActiveHeaddress(true);
                    currentSprite = elementSprite.spriteHeaddress;
                    currentAtlasModel = elementAtlas.atlasHeaddress;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeHeaddress;
                }
                else
                {
                    SetActiveHeaddress(false);
                }
                break;
            case "Necklace":
                CheckReplace(elementSprite.spriteNecklace);
                if (isReplace)
                {
                    SetNullNecklace();
                    SetActiveNecklace(true);
                    currentSprite = elementSprite.spriteNecklace;
                    currentAtlasModel = elementAtlas.atlasNecklace;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeNecklace;
                }
                else
                {
                    SetActiveNecklace(false);
                }
                break;
            case "Wing":
                CheckReplace(elementSprite.spriteWing);
                if (isReplace)
                {
                    SetNullWing();
                    SetActiveWing(true);
                    currentSprite = elementSprite.spriteWing;
                    currentAtlasModel = elementAtlas.atlasWing;
                    currentIconTypeAtlas = elementAtlasType.atlasIconTypeWing;
                }
                else
                {
                    SetActiveWing(false);
                }
                break;

        }

        // Runs only for a put-on click. Parts 0 and 1 form the key, so "ShoesS_2_x" gives
        // "ShoesS_2".
        if (isReplace)
        {
            string nameItem = splitNameItem[0] + "_" + splitNameItem[1];
            // Skips the replacement when the chosen atlas or sprite field is unassigned, so an
            // empty inspector slot does not throw here.
            if (currentAtlasModel != null && currentSprite != null)
            {
                // The part count decides the layer count: more than three parts means separate
                // front and back sprites.
                if (splitNameItem.Length > 3)
                {
                    ReplaceSprite(currentSprite, currentSpriteBehind, currentAtlasModel, currentIconTypeAtlas, nameItem);
                }
                else
                {
                    ReplaceSprite(currentSprite, currentAtlasModel, currentIconTypeAtlas, nameItem);
                }
            }

        }
    }

    /// <summary>
    /// Decides whether the click is a take-off. If the slot is active, holds a name, and its first
    /// two name parts equal the clicked item's key, the slot is blanked. For example, showing
    /// "Wing_3_1" and clicking "Wing_3" compares "Wing_3" with "Wing_3" and removes it, while
    /// clicking "Wing_4" leaves isReplace true.
    /// </summary>
    private void CheckReplace(UISprite sprite)
    {
        // Hidden sprites are skipped even if they still hold a name, so a size hidden by another
        // case never counts as shown.
        if (!sprite.spriteName.Equals(string.Empty) && sprite.gameObject.activeSelf)
        {
            splitNameSprite = sprite.spriteName.Split('_');

            // Both names need at least two underscore parts, otherwise indexing part 1 throws
            // IndexOutOfRangeException.
            if ((splitNameSprite[0] + "_" + splitNameSprite[1]).Equals(splitNameItem[0] + "_" + splitNameItem[1]))
            {
                isReplace = false;
                // Blanking the name removes the item; the caller's else branch then hides the
                // slot's objects.
                sprite.spriteName = string.Empty;
            }
        }
    }

    /// <summary>
    /// Only spriteName is changed, not the UISprite's atlas, so the slot must already use
    /// atlasModel for the name to resolve to an image.
    /// </summary>
    private void ReplaceSprite(UISprite sprite, UIAtlas atlasModel, UIAtlas atlasIconType, string nameItem)
    {
        // Index 0 throws when no name matches, so every item key must match at least one sprite in
        // its model atlas.
        sprite.spriteName = atlasModel.GetListOfSprites(nameItem)[0];

        // The trailing underscore stops key "Top_1" from also counting the icons of "Top_12",
        // because "Top_12_0" does not contain "Top_1_".
        int numberType = atlasIconType.GetListOfSprites(nameItem + "_").size;
        // With one icon or none there is nothing to choose, so the variant panel is left
        // untouched.
        if (numberType > 1)
        {
            gameController.ShowPanelType();
            // Setting y and the clip offset back to zero returns the list to its top before it is
            // filled again.
            scrollViewType.transform.localPosition = new Vector3(scrollViewType.transform.localPosition.x, 0, scrollViewType.transform.localPosition.z);
            scrollViewType.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            // Called on the same transform that SetupItemType then fills with new buttons.
            GameController.Clear(scrollViewType.transform);
            SetupItemType(numberType, atlasIconType, nameItem + "_");
        }
    }

    /// <summary>
    /// Variant 0 goes on first: key "HairL_2" gives "HairL_2_0_F" and "HairL_2_0_B". These names
    /// are built rather than looked up, so both must exist in the atlases the two sprites already
    /// use.
    /// </summary>
    private void ReplaceSprite(UISprite spriteF, UISprite spriteB, UIAtlas atlasModel, UIAtlas atlasIconType, string nameItem)
    {
        spriteF.spriteName = nameItem + "_0_F";
        spriteB.spriteName = nameItem + "_0_B";
        int numberType = atlasIconType.GetListOfSprites(nameItem + "_").size;
        if (numberType > 1)
        {
            gameController.ShowPanelType();
            scrollViewType.transform.localPosition = new Vector3(scrollViewType.transform.localPosition.x, 0, scrollViewType.transform.localPosition.z);
            scrollViewType.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            GameController.Clear(scrollViewType.transform);
            SetupItemType(numberType, atlasIconType, nameItem + "_");
        }
    }

    /// <summary>
    /// Builds one button for each icon that matches nameItem, stacked 160 units apart from y = 280
    /// downwards: i = 0 sits at 280, i = 1 at 120, i = 2 at -40. numberType must not exceed the
    /// match count, or indexing the list runs past its end.
    /// </summary>
    private void SetupItemType(int numberType, UIAtlas atlas, string nameItem)
    {
        for (int i = 0; i < numberType; i++)
        {
            // The spawn position does not matter, because the local position is set again after
            // parenting.
            GameObject go = Instantiate(prefabsItem, transform.localPosition, transform.localRotation) as GameObject;
            UISprite spItem = go.GetComponent<UISprite>();
            // Icons use the variant-icon atlas, not the model atlas.
            spItem.atlas = atlas;
            spItem.spriteName = atlas.GetListOfSprites(nameItem)[i];
            // The object is named after its sprite, which is the underscore format that
            // OnclickItemType splits from GameController.gameObjectName.
            go.name =  spItem.spriteName;
            // Setting transform.parent keeps the world transform, so the local position and scale
            // are set again straight after it.
            go.transform.parent = scrollViewType.transform;
            go.transform.localPosition = new Vector3(0, 280 - 160 * i, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            go.GetComponent<UIButton>().onClick.Add(typeController);
        }
    }

    /// <summary>
    /// Handler for variant buttons. It writes into the slot chosen by the most recent OnclickItem
    /// and uses no atlas of its own.
    /// </summary>
    public void OnclickItemType()
    {
        if (GameController.isMoving)
        {
            return;
        }
        audio.PlayOneShot(select);
        splitNameItem = GameController.gameObjectName.Split('_');
        // Two-layer case: the first three parts name the variant, so a four-part name such as
        // "HairL_2_1_F" sets front "HairL_2_1_F" and back "HairL_2_1_B".
        if (splitNameItem.Length > 3)
        {
            currentSprite.spriteName = splitNameItem[0] + "_" + splitNameItem[1] + "_" + splitNameItem[2] + "_F";
            currentSpriteBehind.spriteName = splitNameItem[0] + "_" + splitNameItem[1] + "_" + splitNameItem[2] + "_B";
        }
        else
        {
            // Single-layer case: the icon name is used directly as the model sprite name, so icon
            // and model atlases must share sprite names.
            currentSprite.spriteName = GameController.gameObjectName;
        }
    }
}
