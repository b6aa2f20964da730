/*
 * Car selection view. It spawns the chosen car through a CarSpawnerManager fetched on awake, and
 * destroys that car when the view hides. Its setters write the coin and price text and set which
 * buttons can be pressed.
 */
using Assets.Frame.UIPool;
using Assets.GameDir.Scripts.Model.VO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SelectCarView : ViewMono {
    public CarSpawnerManager carSpawnerManager;

    protected override string AnimType {
        get { return "FromUp"; }
    }

    public bool NextPageState {
        set { SetButtonInteractable("btnNext", value); }
    }

    public bool NextCarState {
        set { SetButtonInteractable("btnNextCar", value); }
    }

    public bool PreCarState {
        set { SetButtonInteractable("btnPreCar", value); }
    }

    public int PlayerCoin {
        set { UpdateText("txtPlayerCoin", value); }
    }

    /// <summary>
    /// True shows the lock and price images and disables btnNext. NextPageState also writes
    /// btnNext, so the later of the two setters decides.
    /// </summary>
    public bool LockState {
        set {
            SetImageState("imgLock", value);
            SetImageState("imgPrice", value);
            SetButtonInteractable("btnNext", !value);
        }
    }

    public int Price {
        set { UpdateText("txtPrice", value); }
    }

    protected override void InitViewAwake() {
        base.InitViewAwake();
        carSpawnerManager = GetObjScript<CarSpawnerManager>();
    }

    public override void HideView() {
        base.HideView();
        // Removes the shown car when the view hides, so it does not stay in the scene.
        carSpawnerManager.DestroyCar();
    }

    public void ShowCar(CarDB carDB) {
        carSpawnerManager.ShowCar(carDB);
    }
}
