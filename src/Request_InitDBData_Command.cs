/*
 * Seeds the database with its starting content. It first creates seven tables, then inserts five
 * cars, 33 levels spread over three map scenes, one user row holding 50 coins, and one default row
 * each for sound and controller settings. The GradeTypeDB and ModeTypeDB tables are created but
 * get no rows here. StartupCommand sends this only when GameProxy reports the first entry into the
 * game.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Game.Scripts.Model.VO;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine;

public class Request_InitDBData_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_InitDBData";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        // Writes a banner through Debug.LogError each time the seeding runs.
        Debug.LogError("==========================Execel Once InitTable =============================");
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<CarDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<LevelDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<UserDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<SoundDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<ControllerDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<GradeTypeDB>();
        SingletonMono<SqlSingle>.Instance.DB.CreateTable<ModeTypeDB>();

        // Only the first car, TITANIUM, starts owned; prices rise from 7000 to 67000, and every
        // stat lies between 70 and 150.
        var tmp = new List<CarDB>();
        tmp.Add(new CarDB {Name = "TITANIUM", Handling = 75, Acceleration = 85, TopSpeed = 70, Price = 7000, IsHave = true});
        tmp.Add(new CarDB {Name = "ROAD RAGE", Handling = 70, Acceleration = 90, TopSpeed = 85, Price = 18000, IsHave = false});
        tmp.Add(new CarDB {Name = "BLUE DEVIL", Handling = 100, Acceleration = 90, TopSpeed = 100, Price = 33000, IsHave = false});
        tmp.Add(new CarDB {Name = "BLACK HAWK", Handling = 120, Acceleration = 95, TopSpeed = 120, Price = 41000, IsHave = false});
        tmp.Add(new CarDB {Name = "THE BEAST", Handling = 100, Acceleration = 100, TopSpeed = 150, Price = 67000, IsHave = false});
        // Prefab paths come from the display name, so "ROAD RAGE" becomes "Car/ROAD RAGE", and the
        // prefab asset must carry exactly that name, space included.
        tmp.ForEach(m => m.Prefab = string.Format("Car/{0}",m.Name));
        SingletonMono<SqlSingle>.Instance.DB.InsertAll(tmp);

        // Every level costs 200 gold and, apart from Level1, starts locked. Map1 holds levels 1 to
        // 11, Map2 holds 12 to 20, and Map3 holds 21 to 33.
        var ltmp = new List<LevelDB>();
        ltmp.Add(new LevelDB {Name = "Level1", NeedGold = 200, IsHave = true , Scene = "Map1", Desc = "This Is Level 1"});
        ltmp.Add(new LevelDB {Name = "Level2", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 2" });
        ltmp.Add(new LevelDB {Name = "Level3", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 3" });
        ltmp.Add(new LevelDB {Name = "Level4", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 4" });
        ltmp.Add(new LevelDB {Name = "Level5", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 5" });
        ltmp.Add(new LevelDB {Name = "Level6", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 6" });
        ltmp.Add(new LevelDB {Name = "Level7", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 7" });
        ltmp.Add(new LevelDB {Name = "Level8", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 8" });
        ltmp.Add(new LevelDB {Name = "Level9", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 9" });
        ltmp.Add(new LevelDB {Name = "Level10", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 10" });
        ltmp.Add(new LevelDB {Name = "Level11", NeedGold = 200, IsHave = false, Scene = "Map1", Desc = "This Is Level 11" });
        
        ltmp.Add(new LevelDB {Name = "Level12", NeedGold = 200, IsHave = false , Scene = "Map2", Desc = "This Is Level 12" });
        ltmp.Add(new LevelDB {Name = "Level13", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 13" });
        ltmp.Add(new LevelDB {Name = "Level14", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 14" });
        ltmp.Add(new LevelDB {Name = "Level15", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 15" });
        ltmp.Add(new LevelDB {Name = "Level16", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 16" });
        ltmp.Add(new LevelDB {Name = "Level17", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 17" });
        ltmp.Add(new LevelDB {Name = "Level18", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 18" });
        ltmp.Add(new LevelDB {Name = "Level19", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 19" });
        ltmp.Add(new LevelDB {Name = "Level20", NeedGold = 200, IsHave = false, Scene = "Map2", Desc = "This Is Level 20" });

        ltmp.Add(new LevelDB {Name = "Level21", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 21" });
        ltmp.Add(new LevelDB {Name = "Level22", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 22" });
        ltmp.Add(new LevelDB {Name = "Level23", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 23" });
        ltmp.Add(new LevelDB {Name = "Level24", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 24" });
        ltmp.Add(new LevelDB {Name = "Level25", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 25" });
        ltmp.Add(new LevelDB {Name = "Level26", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 26" });
        ltmp.Add(new LevelDB {Name = "Level27", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 27" });
        ltmp.Add(new LevelDB {Name = "Level28", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 28" });
        ltmp.Add(new LevelDB {Name = "Level29", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 29" });
        ltmp.Add(new LevelDB {Name = "Level30", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 30" });
        ltmp.Add(new LevelDB {Name = "Level31", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 31" });
        ltmp.Add(new LevelDB {Name = "Level32", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 32" });
        ltmp.Add(new LevelDB {Name = "Level33", NeedGold = 200, IsHave = false, Scene = "Map3", Desc = "This Is Level 33" });
        // Makes sure the first entry, Level1, starts unlocked whatever its initializer says.
        ltmp.FirstOrDefault().IsHave = true;
        // Each level prefab path is built from its name, so Level7 becomes "Level/Level7".
        ltmp.ForEach(m => m.Prefab = string.Format("Level/{0}", m.Name));
        // No ID is set on these rows, so their IDs come from the database on insert; the
        // next-level lookup by ID + 1 needs them to follow the order of this list.
        SingletonMono<SqlSingle>.Instance.DB.InsertAll(ltmp);

        var utmp = new List<UserDB>();
        // A single user row starts with 50 coins, below both the 200-gold level cost and the
        // cheapest car at 7000.
        utmp.Add(new UserDB{Coin = 50});
        SingletonMono<SqlSingle>.Instance.DB.InsertAll(utmp);
           
        // One sound settings row with default values.
        var stmp = new List<SoundDB>() {new SoundDB()};
        SingletonMono<SqlSingle>.Instance.DB.InsertAll(stmp);
        // One controller settings row with default values; the controller commands read the
        // proxy's first record.
        var ctmp = new List<ControllerDB>(){new ControllerDB()};
        SingletonMono<SqlSingle>.Instance.DB.InsertAll(ctmp);
        
    }
}
