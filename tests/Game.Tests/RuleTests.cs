/*
 * Checks the rules beneath the menus by calling the game's own classes directly instead of running
 * the host. RuleWorld is built once for the class: it points the data path at a new temporary
 * folder, registers a mediator that captures sound responses, and fills a database with three cars
 * and one sound row. Each test instance clears the captured notifications in its constructor, so
 * assertions see only what that test caused. The tests cover the item store's ids and soft
 * deletes, car index lookup, sound writes and notifications, and a view binding its slider.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Game.Scripts.Model.Proxy;
using Assets.Game.Scripts.Model.VO;
using Assets.Game.Scripts.View.Components.LevelScene;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using SimpleSQL;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game's facade, a database in a fresh folder holding three cars and the sound row, and a
/// mediator that records the sound notifications. Made once for the whole class.
/// </summary>
public class RuleWorld
{
    /// <summary>
    /// Notifications caught by Sink, shared with the tests and emptied before each one.
    /// </summary>
    public readonly List<INotification> Sent = new List<INotification>();

    public RuleWorld()
    {
        // Set before the database is made, so anything saved lands in this fresh folder.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("parking-rules-").FullName;
        ApplicationFacade.Instance.RegisterMediator(new Sink(Sent));
        var db = new GameObject("SQL").AddComponent<SimpleSQLManager>();
        // Installs the database as the shared instance the proxies read from.
        SqlSingle.Instance.DB = db;
        db.CreateTable<CarDB>();
        // Three cars in table order A, B, C; the car index test depends on this order.
        db.InsertAll(new[] { "A", "B", "C" }.Select(n => new CarDB { Name = n, Prefab = "Car" + n }));
        db.CreateTable<SoundDB>();
        // One default sound row for SoundProxy to read and update.
        db.InsertAll(new[] { new SoundDB() });
    }

    class Sink : Mediator
    {
        readonly List<INotification> sent;

        public Sink(List<INotification> sent) : base("RuleSink") { this.sent = sent; }

        /// <summary>
        /// Only these four sound response names reach the list.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            return new List<string> { "Response_ChangeAudioState", "Response_ChangeAudioVal",
                "Response_ChangeMusicVal", "Response_ChangeMusicState" };
        }

        public override void HandleNotification(INotification notification) { sent.Add(notification); }
    }
}

/// <summary>
/// Rules the jobs rest on, through the game's own classes. All in one class: they share the
/// static facade, singletons and data folder, so xunit runs them one after another (and apart from
/// the grade test, which borrows the console).
/// </summary>
[Collection("game in this process")]
public class RuleTests : IClassFixture<RuleWorld>
{
    readonly RuleWorld world;

    public RuleTests(RuleWorld world)
    {
        this.world = world;
        // xunit makes a new test class instance per test, so this clearing runs before every test.
        world.Sent.Clear();
    }

    [Fact]
    public void StoreGivesIdsCountPlusOneAndDeletesSoftly()
    {
        var store = new GameProxy();
        GameVO a = new GameVO(), b = new GameVO(), c = new GameVO();
        store.AddItem(a);
        store.AddItem(b);
        store.AddItem(c);
        // Ids are the list count plus one at the time of adding: 1, 2, 3.
        Assert.Equal(new[] { 1, 2, 3 }, new[] { a.Id, b.Id, c.Id });

        // Removal is a soft delete: the second removal fails, the item can no longer be got or
        // updated, and the list still counts 3.
        Assert.True(store.RemoveItem(b));
        Assert.False(store.RemoveItem(b));
        Assert.Null(store.GetItem(2));
        Assert.False(store.UpdateItem(new GameVO { Id = 2 }));
        Assert.Equal(3, store.GetList().Count);
    }

    [Fact]
    public void FirstAndLastSkipDeletedItems()
    {
        var store = new GameProxy();
        var items = Enumerable.Range(0, 4).Select(i => new GameVO()).ToList();
        items.ForEach(store.AddItem);
        store.RemoveItem(items[0]);
        store.RemoveItem(items[3]);
        Assert.Same(items[1], store.GetFirstItem());
        Assert.Same(items[2], store.GetLastItem());

        store.RemoveItem(items[1]);
        store.RemoveItem(items[2]);
        Assert.Null(store.GetFirstItem());
        Assert.Null(store.GetLastItem());

        var e = new GameVO();
        store.AddItem(e);
        // Deleted items still count, so four items in the list give the new one id 5.
        Assert.Equal(5, e.Id);
        Assert.Same(e, store.GetFirstItem());
        Assert.Same(e, store.GetLastItem());
    }

    [Fact]
    public void CarIndexFollowsTheTableOrderAndIsMinusOneForAnUnknownId()
    {
        var cars = new CarProxy();
        CarDB third = cars.GetCarDbByIndex(2);
        Assert.Equal("C", third.Name);
        // The index is the row's position in table order; an unknown id gives -1.
        Assert.Equal(2, cars.GetCarIndex(third.ID));
        Assert.Equal(-1, cars.GetCarIndex(99));
    }

    [Fact]
    public void SoundWritesEveryVolumeStepAndNothingForAnUnchangedValue()
    {
        var sound = new SoundProxy();
        var row = sound.FirstOrDefault();
        row.AudioVolume = row.MusicVolume = .8f;
        row.AudioState = true;
        sound.UpdateData(row);
        // The manager's audio state is set apart from the stored row, so any write through the
        // proxy would show as a change.
        SoundManagerSingle.Instance.AudioVolume = SoundManagerSingle.Instance.MusicVolume = .8f;
        SoundManagerSingle.Instance.AudioState = false;

        // Setting the stored values again must leave the manager alone and send nothing.
        sound.AudioVolume = .8f;
        sound.MusicVolume = .8f;
        sound.AudioState = true;
        Assert.Equal(.8f, SoundManagerSingle.Instance.AudioVolume);
        Assert.False(SoundManagerSingle.Instance.AudioState);
        Assert.Empty(world.Sent);

        // A real change is written to the row, pushed to the manager and announced once with the
        // new value as body.
        sound.MusicVolume = .75f;
        Assert.Equal(.75f, sound.FirstOrDefault().MusicVolume);
        Assert.Equal(.75f, SoundManagerSingle.Instance.MusicVolume);
        var sent = Assert.Single(world.Sent);
        Assert.Equal("Response_ChangeMusicVal", sent.Name);
        Assert.Equal(.75f, sent.Body);
    }

    [Fact]
    public void AViewWithTwoObjectsOfOneNameStillBindsItsSlider()
    {
        var root = new GameObject("GameTimeBackView");
        // Two children share the name objPanel; the view still finds sldTime and sets its value
        // from the second argument.
        foreach (string name in new[] { "objPanel", "objPanel", "sldTime" })
            new GameObject(name).transform.SetParent(root.transform, false);
        Slider slider = root.transform.Find("sldTime").gameObject.AddComponent<Slider>();
        root.AddComponent<GameTimeBackView>().InitTimeLogState(0, 5);
        Assert.Equal(5, slider.value);
    }
}
