/*
 * Adds car-specific helpers to the ProxyMono<CarDB> records. UnLock marks a car as owned and
 * writes the row through the shared SqlSingle database. The two lookups both go through ToList(),
 * so positions follow that list's order.
 */
using Assets.GameDir.Scripts.Model.VO;
using Assets.Game.Scripts.Model.Proxy;
using System;
using SimpleSQL;
using System.Linq;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class CarProxy : ProxyMono<CarDB>
    {
        public const string NAME = "CarProxy";

        public CarProxy(): base(NAME)
        {
            
        }

        public void UnLock(CarDB item)
        {
            // The flag is set before UpdateTable so the stored row carries it.
            item.IsHave = true;
            SingletonMono<SqlSingle>.Instance.DB.UpdateTable(item);
        }

        public CarDB GetCarDbByIndex(int index)
        {
            return ToList()[index];
        }

        public int GetCarIndex(int carId)
        {
            // Returns -1 when no car has carId, because List.IndexOf does.
            return ToList().Select(m => m.ID).ToList().IndexOf(carId);
        }
    }
}
