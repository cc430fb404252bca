/*
 * Fills the lobby car panel from the selected car's table data: body type, class icon and
 * localized name. It also fills the per-stat items and the total score, comparing the current
 * reinforced stats with the car's maximum. It runs once from Start and again whenever Init is
 * called.
 */
using UnityEngine;


using Revolt3;
using Revolt3.Car;
using Car = Revolt3.Car;
using Revolt3.UI;

using MyData.Data;

namespace UISystem.Lobby
{
    public class uCarInfo : MonoBehaviour
    {
        [SerializeField] private UILabel labName_;
        [SerializeField] private UILabel labScoreNow_;
        [SerializeField] private UILabel labScoreTotal_;

        [SerializeField] private UISprite iconClass_;

        [SerializeField] private uSetBodyType bodyType_;
        [SerializeField] private uCarStateItem[] items_;

        void Awake() { }

        void Start()
        {
            Init();
        }

        public void Init()
        {
            // Nothing is updated until the main car view and its car exist, so the panel keeps
            // whatever it showed before.
            if (UIMainCar.Ins == null)
            {
                return;
            }
            if (UIMainCar.Ins.MyCar == null)
            {
                return;
            }

            Car.CarTableData _tableData = GameManager.Instance.UserData.SelectedCarTableData;

            //타입 설정
            bodyType_.Init(_tableData.BodyTable.BodyType);
            //등급 아이콘
            iconClass_.spriteName = Constants.GetCarClassIcon(_tableData);
            //이름
            string _strCarName = GameManager.GetString(_tableData.BodyTable.CarBodyName);
            labName_.text = _strCarName;
            // Resizes the label to fit the new name.
            labName_.MakePixelPerfect();

            //스텟 갱신
            Car.UIState _nowState = _tableData.MajorStatWithReinforce;
            Car.UIState _maxState = _tableData.GetMaxStat();

            // Each item gets both the current and the maximum state and reads its own stat from
            // them.
            for (int i = 0; i < items_.Length; ++i) {
                items_[i].Set(_nowState, _maxState);
            }

            // Scores are floored, so 123.9 shows as "123".
            labScoreNow_.text = Mathf.FloorToInt(_nowState.TotalScore).ToString();
            labScoreTotal_.text = Mathf.FloorToInt(_maxState.TotalScore).ToString();
        }
    }
}
