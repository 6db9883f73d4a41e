/*
 * Shows a compose dialog for one selected fragment item and plays a short merge animation.
 * ActiveFrame picks the target config through App.Prop.ItemMixTargetDic before activating. Refresh
 * fills both icons, the owned and required fragment counts and the coin cost. The confirm button
 * checks coins and sends the synthesis RPC. PlayMix clones up to five source icons and chains
 * their flights to the target icon; the clones are destroyed when the chain ends or when the frame
 * closes.
 */
using System.Collections.Generic;
using UnityEngine;
internal class ComposeHintFrame : BaseFrame
{
    public ComposeHintFrame() : base(FrameID.COMPOSE_HINT_FRAME, "ComposeHintFrame") { }

    private ComposeHintFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<ComposeHintFrameNGUI>() : null; } }
    private ItemProp _mSelectItem = null;
    private ItemConfig _destItemConf = null;//要合成的目的物品
    private List<GameObject> _mixObjs = new List<GameObject>();
    public override void Init()
    {
        if (Script)
        {
            Script.ItemIconSrcScript = App.UI.ReplaceItemIcon(Script.ItemIconSrcScript);
            Script.ItemIconDestScript = App.UI.ReplaceItemIcon(Script.ItemIconDestScript);
            Script.BtnConfrimCompseListener.onClick = go =>
            {
                if (_destItemConf == null) return;
                // A coin shortfall hands off to PlayerProp.OnCoinLack and sends nothing.
                if (_destItemConf.mixCost > App.Prop.Player.Coin)
                {
                    PlayerProp.OnCoinLack();
                    return;
                }
                App.RPC.Remote.itemSynthesis(_destItemConf.id);
            };
            Script.BtnBackListener.onClick = go =>
            {
                App.UI.DeActive(ID);
            };
        }


        base.Init();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (Script == null || _mSelectItem == null || _mSelectItem.Conf == null) return;

        ItemProp.RefreshUI(Script.ItemIconSrcScript, _mSelectItem);
        ItemProp.ShowCount(Script.ItemIconSrcScript, false);
        Script.NameLabel.text = "[f0dcbe]" + _mSelectItem.Conf.name;

        ItemProp.RefreshUI(Script.ItemIconDestScript, _destItemConf);
        Script.EquipNameLabel.text = "[96afd2]" + _destItemConf.name;

        if (_destItemConf.mixRequreCounts.Length < 1)
            return;
        // Only the first entry of mixRequreCounts is used. The owned count gets one colour tag
        // when it is below that entry and another otherwise; e.g. 7 of 10 takes the first tag, and
        // the hint label below becomes visible.
        Script.FragCountLabel.text = (_mSelectItem.Count < _destItemConf.mixRequreCounts[0] ? "[dc0000]" : "[96afd2]") + _mSelectItem.Count.ToString() + "[-][96afd2]/" + _destItemConf.mixRequreCounts[0];
        Script.StateDescLabel.alpha = _mSelectItem.Count < _destItemConf.mixRequreCounts[0] ? 1 : 0;
        Script.CostLabLabel.text = "[19f5ff]" + _destItemConf.mixCost.ToString();
    }

    public void PlayMix(int itemID)
    {
        // Runs only for the item this dialog shows, so a result for any other item is ignored.
        if (Script && _mSelectItem != null && _destItemConf != null && _destItemConf.mixRequreCounts.Length > 0 && _mSelectItem.ID == itemID)
        {
            Script.FragCountLabel.text = (_mSelectItem.Count < _destItemConf.mixRequreCounts[0] ? "[dc0000]" : "[96afd2]") + _mSelectItem.Count.ToString() + "[-][96afd2]/" + _destItemConf.mixRequreCounts[0];

            // Makes one clone per required fragment, at most five: 3 required gives 3 clones, 20
            // gives 5. Each clone sits 50 units in front of the source in z and has its own
            // UIPanel.
            for (int i = 0; i < System.Math.Min(5, _destItemConf.mixRequreCounts[0]); ++i)
            {
                GameObject go = UnityFramework.Runtime.UFRuntime.Instantiate(Script.ItemIconSrcScript.gameObject) as GameObject;
                go.transform.parent = Script.ItemIconSrcScript.transform.parent;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Script.ItemIconSrcScript.transform.localPosition + new Vector3(0, 0, -50);
                go.AddComponent<UIPanel>();
                NGUITools.SetLayer(go, Script.ItemIconSrcScript.gameObject.layer);
                _mixObjs.Add(go);
            }
            PlayMixItem(0);
        }
    }

    private void PlayMixItem(int idx)
    {
        // Each clone hops (20, 20) over 0.1 s, then flies to the target over 0.2 s. The next clone
        // starts when the hop ends, so they launch 0.1 s apart. The last clone's arrival destroys
        // all of them; earlier clones are only hidden.
        if (idx >= _mixObjs.Count) return;
        GameObject obj = _mixObjs[idx];
        var tween = TweenPosition.Begin(obj, 0.1f, obj.transform.localPosition + new Vector3(20, 20, 0));
        tween.onFinished = (t) =>
        {
            var tween2 = TweenPosition.Begin(obj, 0.2f, Script.ItemIconDestScript.transform.localPosition + new Vector3(0, 0, -50));
            tween2.onFinished = (tt) =>
            {
                if (idx == _mixObjs.Count - 1) ClearObjs();
                else obj.SetActive(false);
            };
            PlayMixItem(idx + 1);
        };
    }

    private void ClearObjs()
    {
        for (int i = 0; i < _mixObjs.Count; ++i)
        {
            Object.Destroy(_mixObjs[i]);
        }
        _mixObjs.Clear();
    }

    public static void ActiveFrame(ItemProp item)
    {
        // Only item types 4 and 5 qualify; when the frame exists, a missing target id or config
        // returns without opening the dialog.
        if (item.Conf.type != 4 && item.Conf.type != 5) return;
        ComposeHintFrame frame = App.UI.GetFrame(FrameID.COMPOSE_HINT_FRAME) as ComposeHintFrame;
        if (frame != null)
        {
            int id = App.Prop.ItemMixTargetDic.ContainsKey(item.ID) ? App.Prop.ItemMixTargetDic[item.ID] : 0;
            if (!ItemConfig.dic.ContainsKey(id)) return;
            frame._mSelectItem = item;
            frame._destItemConf = ItemConfig.dic[id];
        }

        App.UI.Active(FrameID.COMPOSE_HINT_FRAME);
    }

    public override void Active()
    {
        base.Active();
        ScaleObj(Script ? Script.BtnBackListener.transform.parent.gameObject : null, true, go =>
        {
            _disableViewports = true;
        });
    }

    public override void DeActive()
    {
        // base.DeActive and ClearObjs wait for the scale-out to finish, which also removes clones
        // left by an unfinished animation.
        ScaleObj(Script ? Script.BtnBackListener.transform.parent.gameObject : null, false, go =>
        {
            base.DeActive();
            ClearObjs();
        });
    }

}
