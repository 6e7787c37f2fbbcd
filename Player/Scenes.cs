// The scene table: for each scene the game loads, the objects at its root (a path of names), and the scripts on
// them, as the Unity editor's scenes hold them; "name=value" sets what the inspector shows: of the script named
// before it on the row, else of the object ("tag=MainCamera", "layer=2", "active=False"). No art and no layout: a
// public field of object or component type of the project's scripts that the editor would have filled gets the
// scene object of that name, else the script's own component of that type (a script: the scene's one of that kind),
// else a blank placeholder child of that type; public arrays and lists start empty. Prefabs that Resources loads get
// their objects and scripts the same way; anything else is a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Turns the text rows below into objects and components: Build and BuildPrefab both hand their
    /// rows to Fill. Fill makes each row's object path, then adds and sets that row's components in
    /// order. Only after every row is done does it fill the scripts' empty public fields, so a
    /// field can reach an object that a later row makes.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Keyed by scene name. Each row is a slash path, then optionally a colon and
        /// space-separated tokens, and a row without a colon only makes the path
        /// ("ModelScene/levelList"). A later row that names a path already made reuses those
        /// objects. For example, "House/collect_012a" first makes the root House and its child, and
        /// the later "House: HouseOne" finds that root and adds HouseOne to it. Type tokens are
        /// full type names, with the namespace for engine types, as in UnityEngine.Camera.
        /// </summary>
        public static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
        {
            ["TGameGate"] = new[]
            {
                "TGameGateMannger: TGameGateMannger",
                "SDKMannger: SDKMannger GameTimeSystem Global AudioManager UMengMannger",
            },
            ["TGameLoad"] = new[] { "UI Root/TGameLoad: TGameLoad" },
            ["TGameChange"] = new[] { "UI Root/GameChangeScene: GameChangeScene", "UI Root/GameChangeScene/bg02_obj: active=False" },
            ["TGameMenu"] = new[] { "MenuSceneStartUI: MenuSceneStartUI" },
            // The houses' parts are named from the pool table (PoolInfo.model_name).
            ["FishPool"] = new[]
            {
                "House/collect_012a: UnityEngine.MeshRenderer BuildAction",
                "House/collect_013a: UnityEngine.MeshRenderer BuildAction",
                "House/collect_004: UnityEngine.MeshRenderer BuildAction",
                "House/collect_012b: UnityEngine.MeshRenderer BuildAction",
                "House/collect_012c: UnityEngine.MeshRenderer BuildAction",
                "House: HouseOne",
                "House2/collect_112a: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_113a: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_101: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_112b: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_112c: UnityEngine.MeshRenderer BuildAction",
                "House2: HouseTwo",
                "House3/collect_212a: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_213a: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_203: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_212b: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_212c: UnityEngine.MeshRenderer BuildAction",
                "House3: HouseThree",
                "FishSceneStartUI: FishSceneStartUI",
                "GameCamera: UnityEngine.Camera PoolSceneManager",
            },
            ["TFightScene"] = new[]
            {
                "Main Camera: tag=MainCamera UnityEngine.Camera CameraSmoothFollow",
                "newCameraMain: UnityEngine.Camera CameraSmoothFollow",
                "ModelScene/levelList", "ModelScene/pool: active=False",
                "ModelScene/role/hero: GameControl UnityEngine.Rigidbody UnityEngine.BoxCollider",
                "ModelScene/role/hero/hero1: UIPlayTween", "ModelScene/role/hero/hero1/role", "ModelScene/role/hero/hero1/motorboat",
                "ModelScene/role/hero/effect_baoxiang", "ModelScene/role/hero/citie", "ModelScene/role/hero/effect_xuanyun",
                "ModelScene/role/hero/Special_water/Special_01a", "ModelScene/role/hero/Special_water/Special_01",
                "ModelScene/role/hero/Special_water/Special_01c",
                "fishEffect", "speedline", "suidaoobj/suidao1", "suidaoobj/suidao2", "langhuaLeft",
                // the water that a jumping boat lands on, its top just under the boat, out of the rays' way (layer 2)
                "Water: tag=water layer=2 UnityEngine.BoxCollider center=2,-0.95,0 size=40,1,200000",
                "UI Root/playerdistance: UILabel", "UI Root/playergoldcount: UILabel", "UI Root/PropModel", "UI Root/Panel_text",
                "UI Root/UICamera: UnityEngine.Camera UICamera", "UI Root/UICamera/hei: active=False",
                "UI Root/Panel_UI/scoreBg/gold/playerhightdistance: UILabel", "UI Root/Panel_UI/scoreBg/integral: UIPlayTween",
                "UI Root/Panel_UI/scoreBg/integral/playerdistance: UILabel", "UI Root/Panel_UI/scoreBg/integral/numList: UIGrid LabelMannger",
                "UI Root/Panel_UI/scoreBg/integral/Num: UISprite UIGrid LabelMannger", "UI Root/Panel_UI/scoreBg/effect_zha",
                "UI Root/Panel_UI/spoilCountbg/spoliCount: UISprite", "UI Root/Panel_UI/spoilCountbg/drumsCount: UILabel",
                "UI Root/Panel_UI/daojishi: UILabel UIPlayTween", "UI Root/Panel_UI/buttonpause: UIButton", "UI Root/Panel_UI/Buttontask: UIButton",
                "UI Root/Panel_UI/propUseGrid: UIGrid", "UI Root/Panel_UI/energy: GameEnergy", "UI Root/Panel_UI/energy/ButtonEnergy: UIButton",
                "UI Root/Panel_UI/Buttonenergy: UnityEngine.BoxCollider UISprite UIButton UIPlayTween",
                "UI Root/Panel_UI/buttonList/ButtontPack: UIButton", "UI Root/Panel_UI/buttonList/ButtontPack/icon: UISprite",
                "UI Root/Panel_UI/buttonList/ButtontWin: UIButton", "UI Root/Panel_UI/buttonList/Buttontfunc: UIButton",
                "UI Root/Panel_UI/buttonList/Buttontfunc/sptime: UISprite",
                "UI Root/Panel_UI/buttonList/Buttontfunc/rock: UISprite TweenScale UIPlayTween",
                "UI Root/Panel_UI/buttonList/Buttontfunc/Background: UISprite",
                "UI Root/Panel_Over: active=False GameOverMannger", "UI Root/Panel_Over/bg: UIButton",
                "UI Root/Panel_Over/UIValue/daojishi: UIPlayTween", "UI Root/Panel_Over/UIValue/daojishi/num: UISprite",
                "UI Root/Panel_Over/UIValue/beforetask/list: UIGrid",
                "UI Root/Panel_Over/UIValue/aftertask/ButtoReset: UIButton", "UI Root/Panel_Over/UIValue/aftertask/ButtoBack: UIButton",
                "UI Root/Panel_Over/UIValue/aftertask/ButtonAdventureReset: UIButton", "UI Root/Panel_Over/UIValue/aftertask/ButtonAdventureGoon: UIButton",
                "UI Root/Panel_Over/UIValue/aftertask/diamondPrice/diamondnum: UILabel", "UI Root/Panel_Over/UIValue/aftertask/goldPrice/goldnum: UILabel",
                "UI Root/Panel_Over/UIValue/aftertask/effect_zhipian/effect_zhipian",
                "UI Root/Panel_Over/UIValue/aftertask/Score: UIPlayTween", "UI Root/Panel_Over/UIValue/aftertask/Score/light",
                "UI Root/Panel_Over/UIValue/aftertask/Score/xinjilu",
                "UI Root/Panel_Over/UIValue/aftertask/Score/bg/beiNum: UILabel UIGrid LabelMannger UIPlayTween",
                "UI Root/Panel_Over/UIValue/aftertask/Score/bg/time: UIGrid LabelMannger",
                "UI Root/Panel_Over/UIValue/aftertask/Score/bg/intereffect",
                "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum: UIPlayTween",
                "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum/goldNum: UIGrid LabelMannger UIPlayTween",
                "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum/goldffect", "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum/value: UILabel",
                "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum/addNum: UIGrid LabelMannger UIPlayTween",
                "UI Root/Panel_Over/UIValue/aftertask/Score/GlodNum/jiahao",
                "UI Root/Panel_Over/UIValue/aftertask/task: UISprite",
                "UI Root/Panel_Over/UIValue/aftertask/task/bgTask/title: UILabel", "UI Root/Panel_Over/UIValue/aftertask/task/bgTask/ButtoGoon: UIButton",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskOver",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskList/num: UILabel", "UI Root/Panel_Over/UIValue/aftertask/task/taskList/list: UIGrid",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskList/star/star_light/star1", "UI Root/Panel_Over/UIValue/aftertask/task/taskList/star/star_light/star2",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskList/star/star_light/star3",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskpasslevel/list: UIGrid",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskpasslevel/star_light/star1/light",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskpasslevel/star_light/star2/light",
                "UI Root/Panel_Over/UIValue/aftertask/task/taskpasslevel/star_light/star3/light",
                "UI Root/Panel_Over/UIValue/aftertask/task/levelchuizi/chuizi", "UI Root/Panel_Over/UIValue/aftertask/task/levelchuizi/effect",
                "UI Root/Panel_Over/UIValue/aftertask/task/levelfish/fish: UITexture", "UI Root/Panel_Over/UIValue/aftertask/task/levelfish/fish_1",
                "UI Root/Panel_Over/UIValue/aftertask/task/levelresult/win/light", "UI Root/Panel_Over/UIValue/aftertask/task/levelresult/failed",
                "UI Root/Panel_Over/UIValue/aftertask/task/leveltask/task: UITexture", "UI Root/Panel_Over/UIValue/aftertask/task/leveltask/effect",
                "UI Root/Panel_Over/UIValue/aftertask/ranking: GamingOverRand",
                "UI Root/Panel_Over/UIValue/aftertask/ranking/before/shuzi: UIGrid LabelMannger", "UI Root/Panel_Over/UIValue/aftertask/ranking/after/shuzi: UIGrid LabelMannger",
                "UI Root/Panel_Over/UIValue/aftertask/ranking/bg: UIButton", "UI Root/Panel_Over/UIValue/aftertask/ranking/des/des/shuzi: UIGrid LabelMannger",
                "UI Root/Panel_Over/UIValue/aftertask/ranking/effect_zhipian", "UI Root/Panel_Over/UIValue/aftertask/ranking/intereffect",
                "UI Root/Panel_Loading: GamingLoading",
                "UI Root/Panel_Fish: active=False GamingFishMannger", "UI Root/Panel_Fish/bg: UISprite", "UI Root/Panel_Fish/bg/fishTime: UISprite",
                "UI Root/Panel_Fish/bg/fish", "UI Root/Panel_Fish/bg/fishAllTime: UISprite", "UI Root/Panel_Fish/Clickeffect",
                "UI Root/Panel_Fish/count: UILabel", "UI Root/Panel_Fish/box: UIButton", "UI Root/Panel_Fish/ButtonCatchFish: UIButton",
                "UI Root/Panel_Fish/ButtonCatchFish/hand",
                "UI Root/Panel_Pause: active=False GamingPauseMannger", "UI Root/Panel_Pause/UIValue/ButtoExit: UIButton", "UI Root/Panel_Pause/UIValue/ButtoGoon: UIButton",
                "UI Root/Panel_Pause/UIValue/xinxiao: UIButton", "UI Root/Panel_Pause/UIValue/xinxiao/Background/ishave",
                "UI Root/Panel_Pause/UIValue/xinyue: UIButton", "UI Root/Panel_Pause/UIValue/xinyue/Background/ishave",
                "UI Root/Panel_Daojishi: active=False GamingDaoJiShiMannger", "UI Root/Panel_Daojishi/daojishi: UIPlayTween", "UI Root/Panel_Daojishi/daojishi/num: UISprite",
                "UI Root/Panel_FishOver: active=False GamingFishOver", "UI Root/Panel_FishOver/scessful: UISprite", "UI Root/Panel_FishOver/scessful/des: UILabel",
                "UI Root/Panel_FishOver/fish/value: UITexture", "UI Root/Panel_FishOver/fish/name: UILabel", "UI Root/Panel_FishOver/fish/new",
                "UI Root/Panel_FishOver/fish/fishflag: UISprite", "UI Root/Panel_FishOver/goon", "UI Root/Panel_FishOver/onClickbg: UIButton",
                "UI Root/Panel_FishOver/baiping: UIPlayTween",
                "UI Root/Panel_FishEffect: active=False GamingFishEffect", "UI Root/Panel_FishEffect/scessful: UITexture",
                "UI Root/Panel_Revive: active=False GamingReviveMannger", "UI Root/Panel_Revive/UIValue/jindu: UISprite", "UI Root/Panel_Revive/UIValue/Diamond/num: UILabel",
                "UI Root/Panel_Revive/UIValue/ButtoClose: UIButton", "UI Root/Panel_Revive/UIValue/ButtoGoon: UIButton",
                "UI Root/Panel_Revive/UIValue/ButtoGoon/price: UILabel", "UI Root/Panel_Revive/UIValue/ButtoFree: UIButton",
                "UI Root/Panel_Revive/UIValue/ButtoBuyRevive: UIButton", "UI Root/Panel_Revive/UIValue/ButtoAdRevive: UIButton",
                "UI Root/Panel_Revive/BuyUI/ButtoClose: UIButton", "UI Root/Panel_Revive/BuyUI/Buttonbuy: UIButton",
                "UI Root/Panel_TeachUI: active=False GamingTeachMannger", "UI Root/Panel_TeachUI/blackbg", "UI Root/Panel_TeachUI/ui/laclick",
                "UI Root/Panel_TeachUI/ui/bg/des: UILabel", "UI Root/Panel_TeachUI/ui/bg/onClickbg: UIButton", "UI Root/Panel_TeachUI/ui/bg/model/role: RoleAction",
                "UI Root/Panel_TeachUI/ui/onClickbg1: UIButton", "UI Root/Panel_TeachUI/ui/func/quan", "UI Root/Panel_TeachUI/ui/func/ClickAddSpeedhand",
                "UI Root/Panel_TeachUI/ui/func/step1/hand", "UI Root/Panel_TeachUI/ui/func/step1/left", "UI Root/Panel_TeachUI/ui/func/step1/mid",
                "UI Root/Panel_TeachUI/ui/func/step1/right/shou: TweenPosition",
                "UI Root/Panel_PayUI: active=False GamingPayUi",
                "UI Root/Panel_TextTiShi: active=False GamingTextTiShi", "UI Root/Panel_TextTiShi/UIValue/des: UILabel",
                "UI Root/Panel_TextTiShi/UIValue/Buttonclose: UIButton", "UI Root/Panel_TextTiShi/UIValue/Buttongoon: UIButton",
                "UI Root/Panel_TaskTishi: GameTaskTishi", "UI Root/Panel_TaskTishi/tasktishi/tasktishi: UIPlayTween",
                "UI Root/Panel_TaskTishi/tasktishi/tasktishi/des: UILabel", "UI Root/Panel_TaskTishi/tasktishi/tasktishi/result/IsOver",
                "UI Root/Panel_TaskTishi/tasktishi/tasktishi/count: UILabel", "UI Root/Panel_TaskTishi/tasktishi/tasktishi/spicon: UISprite",
                "UI Root/Panel_TaskTishi/box/box: UISprite UIPlayTween", "UI Root/Panel_TaskTishi/box/box/boxList: UIGrid", "UI Root/Panel_TaskTishi/box/box/man",
                "UI Root/Panel_TaskTishi/highscore/score: UIPlayTween", "UI Root/Panel_TaskTishi/highscore/score/head: UISprite",
                "UI Root/Panel_TaskTishi/highscore/score/score: UILabel", "UI Root/Panel_TaskTishi/highscore/score/failed: UIPlayTween",
                "UI Root/Panel_AchievementEffect: active=False GamingAchievementMannger", "UI Root/Panel_AchievementEffect/func: UIPlayTween TweenPosition",
                "UI Root/Panel_AchievementEffect/func/bg/value: UISprite", "UI Root/Panel_AchievementEffect/func/bg/value1: UISprite",
                "UI Root/Panel_AchievementEffect/func/bg/numList: UIGrid LabelMannger",
                "UI Root/Panel_AchievementEffect/effect_zhipian/effect_zhipian",
                "UI Root/Panel_TalvenorPack: active=False GamingBuyTalvenorPack", "UI Root/Panel_TalvenorPack/ui/Buttonbuy: UIButton",
                "UI Root/Panel_TalvenorPack/ui/pack: UISprite", "UI Root/Panel_TalvenorPack/ui/Buttonclose: UIButton",
                "UI Root/Panel_TalvenorPack/ui/beforprice: UILabel", "UI Root/Panel_TalvenorPack/ui/nowprice: UILabel",
                "UI Root/Panel_getModel: active=False GamingGetModelMannger", "UI Root/Panel_getModel/ui/ButtoGoon: UIButton",
                "UI Root: GamingMannger",
            },
        };

        // The show models of the role and boat screens: the role's actions on its model, the boat's turning.
        static readonly string[] ShowRole = { "model: ToolsRoleAction", ": RoleAction" };
        /// <summary>
        /// A row with nothing before the colon puts the script on the prefab's root itself.
        /// ShowRole and ShowMotor are each shared by several keys of Prefabs, so a change to one of
        /// them changes every show model that uses it.
        /// </summary>
        static readonly string[] ShowMotor = { ": MotorAction" };

        // Prefabs loaded through Resources: path → rows as in a scene, relative to the prefab ("" is its root).
        public static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
        {
            ["modelPref/ShowRole/Hero_hammer1"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowRole/Hero_hammer2"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowRole/Hero_hammer3"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowFish/Fish_01"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_02"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_03"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_04"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowRole/Talvenor_01"] = ShowRole, ["modelPref/ShowRole/Talvenor_02"] = ShowRole,
            ["modelPref/ShowRole/Talvenor_03"] = ShowRole, ["modelPref/ShowRole/Angela_02"] = ShowRole,
            ["modelPref/ShowRole/Angela_03"] = ShowRole, ["modelPref/ShowRole/Rob_02"] = ShowRole,
            ["modelPref/ShowRole/Explorer_02"] = ShowRole, ["modelPref/ShowRole/Builder_02"] = ShowRole,
            ["modelPref/ShowMotor/Motor_01"] = ShowMotor, ["modelPref/ShowMotor/Motor_03"] = ShowMotor,
            ["modelPref/ShowMotor/Motor_04"] = ShowMotor, ["modelPref/ShowMotor/Motor_05"] = ShowMotor,
            ["modelPref/ShowBox/box_01"] = new[] { "box_01/Bone001/bag_blue1", "box_01/Bone001/bag_blue2" },
            ["modelPref/Gear/BingKuai"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201001 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Gear/ShuiLei"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201007 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Gear/RoleCoin1"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201024 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Gear/LevelPass"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=1 UnityEngine.BoxCollider isTrigger=True size=8,1,1", "model" },
            ["modelPref/Gear/ChangScene"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201005 UnityEngine.BoxCollider isTrigger=True", "model" },
            // the long ramp's body, which the boat runs over and leaves with a jump; item_8, the seagull's water bomb
            ["modelPref/Gear/ChangTiaoTai"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201006 UnityEngine.BoxCollider isTrigger=True", "model: tag=Obstacle UnityEngine.BoxCollider" },
            ["modelPref/Gear/HaiOu"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201013 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Gear/item_8"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201014 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Gear/KongZhongTanHuangDian"] = new[] { ": tag=Obstacle layer=2 GameObstacle type=201021 UnityEngine.BoxCollider isTrigger=True", "model: UnityEngine.Animation" },
            ["modelPref/Gear/coinRole"] = new[] { ": UnityEngine.Rigidbody UnityEngine.BoxCollider isTrigger=True" },
            ["modelPref/Prop/prop_0_1"] = new[] { ": tag=Items GamePropMannger propType=5001000 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_1_1"] = new[] { ": tag=Items GamePropMannger propType=5001001 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_2_1"] = new[] { ": tag=Items GamePropMannger propType=5001002 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_3_1"] = new[] { ": tag=Items GamePropMannger propType=5001003 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_4_1"] = new[] { ": tag=Items GamePropMannger propType=5001004 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_5_1"] = new[] { ": tag=Items GamePropMannger propType=5001005 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_6_1"] = new[] { ": tag=Items GamePropMannger propType=5001006 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_7_1"] = new[] { ": tag=Items GamePropMannger propType=5001007 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_8_1"] = new[] { ": tag=Items GamePropMannger propType=5001008 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_9_1"] = new[] { ": tag=Items GamePropMannger propType=5001009 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_10_1"] = new[] { ": tag=Items GamePropMannger propType=5001010 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_12_1"] = new[] { ": tag=Items GamePropMannger propType=5001012 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_15_1"] = new[] { ": tag=Items GamePropMannger propType=5001015 UnityEngine.BoxCollider isTrigger=True", "model" },
            ["modelPref/Prop/prop_3_UI"] = new[] { "model", "effect_zha" },
            ["modelPref/Prop/prop_5_UI"] = new[] { "model", "effect_zha" },
            ["modelPref/Fish/FishItem"] = new[] { ": tag=fish GamingFishItem type=0 UnityEngine.BoxCollider isTrigger=True size=1,1,2", "buyu", "Special_01", "Special_02" },
            ["UIPref/propUse"] = new[] { ": GamePropUseItem", "useTime: UISprite", "useProp: UISprite" },
            ["UIPref/taskItem"] = new[] { ": GamingTaskItem", "bg/yes", "des: UILabel", "icon: UISprite", "count: UILabel" },
            ["UIPref/labelItemPref"] = new[] { ": UISprite LabelItem" },
            ["UIPref/labelTimePref"] = new[] { ": UISprite LabelItem" },
            ["UIPref/labelAchievement"] = new[] { ": UISprite LabelItem" },
            ["UIPref/labelOverScore"] = new[] { ": UISprite LabelItem" },
            ["UIPref/labelOverGold"] = new[] { ": UISprite LabelItem" },
        };

        // Role models in the run and on its results carry their actions; boat and fish models their animations.
        static Scenes()
        {
            // Runs after the field initializers above, so these keys are added to the already
            // filled Prefabs dictionary. The indexer would replace an entry with the same key, but
            // "modelPref/Role/..." and "modelPref/UIRole/..." differ from the
            // "modelPref/ShowRole/..." keys.
            foreach (string role in new[] { "Talvenor_01", "Talvenor_02", "Talvenor_03", "Angela_02", "Angela_03", "Rob_02", "Explorer_02", "Builder_02" })
            {
                // Each key gets its own one-row array that puts ToolsRoleAction on the prefab
                // root.
                Prefabs["modelPref/Role/" + role] = new[] { ": ToolsRoleAction" };
                Prefabs["modelPref/UIRole/" + role] = new[] { ": ToolsRoleAction" };
            }
            // "modelPref/" is prefixed, so "Role/Motor_01" becomes "modelPref/Role/Motor_01" and
            // "Fish/Fish_01" becomes "modelPref/Fish/Fish_01", which are separate from the
            // ShowMotor and ShowFish keys. Each gets only an Animation on its root.
            foreach (string model in new[] { "Role/Motor_01", "Role/Motor_03", "Role/Motor_04", "Role/Motor_05", "Fish/Fish_01", "Fish/Fish_02", "Fish/Fish_03", "Fish/Fish_04" })
                Prefabs["modelPref/" + model] = new[] { ": UnityEngine.Animation" };
        }

        /// <summary>
        /// Each call starts Fill with an empty list of made objects. Building the same scene twice
        /// therefore makes a second set of objects rather than reusing the first.
        /// </summary>
        public static void Build(string scene)
        {
            // An unknown scene name logs an error and builds nothing. The method still returns
            // normally, so the caller carries on without those objects.
            if (!Table.TryGetValue(scene, out string[] rows)) { Debug.LogError("Scene '" + scene + "' is not in the build."); return; }
            // A null prefab makes each row's first path part a scene root made with new
            // GameObject.
            Fill(rows, null);
        }

        /// <summary>
        /// Adds the table's objects and scripts to a prefab object that is already loaded. A path
        /// not in Prefabs leaves the prefab as it came, with no error logged.
        /// </summary>
        public static void BuildPrefab(string path, GameObject prefab)
        {
            // Paths are matched exactly, letter case included and with no file extension, e.g.
            // "modelPref/Gear/BingKuai".
            if (Prefabs.TryGetValue(path, out string[] rows)) Fill(rows, prefab);
        }

        /// <summary>
        /// Makes two passes. The first makes objects and adds components, recording every
        /// MonoBehaviour and every new object in order. The second fills public fields after all
        /// rows, so name lookups see the whole scene or prefab, not only the rows before the
        /// script.
        /// </summary>
        static void Fill(string[] rows, GameObject prefab)
        {
            var scripts = new List<MonoBehaviour>();
            var made = new List<GameObject>();
            foreach (string row in rows)
            {
                // Only the first colon splits the row. "UI Root/Panel_Over: active=False
                // GameOverMannger" gives the path "UI Root/Panel_Over" and the tokens
                // "active=False" and "GameOverMannger".
                int colon = row.IndexOf(':');
                // The path is made even when the row has no colon. Bare rows therefore still
                // create objects that later field lookups can find by name.
                GameObject go = MakePath(colon < 0 ? row : row.Substring(0, colon).Trim(), prefab, made);
                if (colon < 0) continue;
                // The component that name=value tokens apply to; it stays null until the row's
                // first type. In "Water: tag=water layer=2 UnityEngine.BoxCollider
                // center=2,-0.95,0 size=40,1,200000", tag and layer go on the object, and center
                // and size go on the BoxCollider.
                Component last = null;
                // Tokens are split on single spaces with empty entries dropped, so a value can't
                // itself contain a space.
                foreach (string name in row.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    // Only an '=' after at least one character marks a value; a token that begins
                    // with '=' is looked up as a type name instead.
                    int eq = name.IndexOf('=');
                    if (eq > 0) { SetValue(go, last, name.Substring(0, eq), name.Substring(eq + 1)); continue; }
                    Type type = FindType(name);
                    // A type that no searched assembly has is logged and skipped. last keeps the
                    // previous component, so values after it on the row go to that component, or
                    // to the object if no component came before.
                    if (type == null) { Debug.LogError("The referenced script (" + name + ") on " + go.name + " is missing!"); continue; }
                    // Every added component becomes the target of the values that follow it on the
                    // row.
                    Component c = last = go.AddComponent(type);
                    // Only MonoBehaviours are remembered for the field pass.
                    if (c is MonoBehaviour mb) scripts.Add(mb);
                }
            }
            // Scripts whose class lives in Engine's assembly are skipped. Only the project's
            // scripts get their fields filled, in the order they were added.
            foreach (MonoBehaviour mb in scripts) if (mb.GetType().Assembly != typeof(Engine).Assembly) FillFields(mb, prefab, made);
        }

        // A value the inspector shows: of the script named before it on the row, else of the object (tag, layer, active).
        static void SetValue(GameObject go, Component c, string name, string value)
        {
            // "active" is handled here only when no component comes before it on the row.
            // bool.Parse accepts "True" or "False" in any letter case and throws on anything else.
            if (c == null && name == "active") { go.SetActive(bool.Parse(value)); return; }
            // With no component yet, values go to the GameObject, whose tag and layer are then set
            // through reflection like any other member.
            object target = (object)c ?? go;
            // Public members only; a property wins over a field of the same name.
            PropertyInfo p = target.GetType().GetProperty(name);
            FieldInfo f = target.GetType().GetField(name);
            Type t = p != null ? p.PropertyType : f.FieldType;
            // Invariant culture keeps '.' as the decimal point, so "-0.95" parses the same under
            // any locale.
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            // Every value is split on commas, but the parts are parsed only for a Vector3 target;
            // other targets get zeros here that go unused. "size=8,1,1" gives {8, 1, 1}. A Vector3
            // needs at least three parts: extra parts are ignored, and fewer throw.
            float[] xyz = Array.ConvertAll(value.Split(','), x => t == typeof(Vector3) ? float.Parse(x, inv) : 0f);
            // An enum target takes the number as its underlying value, not a member name.
            // Everything else goes through Convert.ChangeType: "isTrigger=True" becomes true for a
            // bool member, "type=1" becomes 1 for an int member, and a text that doesn't convert
            // throws.
            object v = t.IsEnum ? Enum.ToObject(t, int.Parse(value))
                : t == typeof(Vector3) ? new Vector3(xyz[0], xyz[1], xyz[2]) : Convert.ChangeType(value, t, inv);
            if (p != null) p.SetValue(target, v); else f.SetValue(target, v);
        }

        /// <summary>
        /// Makes one object, parents it and records it. While a prefab is being filled, the object
        /// comes from Resources.NewAsset instead of new GameObject.
        /// </summary>
        static GameObject NewObject(string name, Transform parent, GameObject prefab, List<GameObject> made)
        {
            GameObject go = prefab != null ? Resources.NewAsset(name) : new GameObject(name);
            // Passing false keeps the new object's local transform as made rather than its world
            // placement; a null parent leaves it at the scene root.
            go.transform.SetParent(parent, false);
            // Every new object goes into made, which MakePath searches for scene roots and
            // Placeholder searches by name.
            made.Add(go);
            return go;
        }

        /// <summary>
        /// Walks the path one name at a time, reusing an existing object at each step, making only
        /// what is missing, and returns the last one. For "UI Root/Panel_Fish/bg", "UI Root" is
        /// looked up among the made roots, then "Panel_Fish" and "bg" among each found object's
        /// children.
        /// </summary>
        static GameObject MakePath(string path, GameObject prefab, List<GameObject> made)
        {
            // Prefab rows hang from the prefab; scene rows start with no parent.
            Transform parent = prefab != null ? prefab.transform : null;
            // An empty path, as in rows like ": GamePropUseItem", means the prefab root itself.
            if (path.Length == 0) return prefab;
            foreach (string part in path.Split('/'))
            {
                Transform found = null;
                // Transform.Find with a single name checks direct children, so each step looks
                // only one level down.
                if (parent != null) found = parent.Find(part);
                else foreach (GameObject r in made) if (r.transform.parent == null && r.name == part) found = r.transform;
                // A missing part is made under the current parent, and the next part is then
                // looked up beneath it.
                parent = found ?? NewObject(part, parent, prefab, made).transform;
            }
            return parent.gameObject;
        }

        /// <summary>
        /// Looks for the full type name in the Scenes assembly, then in Engine's assembly, then in
        /// the Talvenor assembly. Returns the first hit, or null when none has it. Assembly.Load
        /// runs while the array is built, on every call and before any search.
        /// </summary>
        public static Type FindType(string name)
        {
            foreach (Assembly a in new[] { typeof(Scenes).Assembly, typeof(Engine).Assembly, Assembly.Load("Talvenor") })
            {
                Type t = a.GetType(name);
                if (t != null) return t;
            }
            return null;
        }

        // What the editor's inspector would have filled: scene objects by the field's name, else placeholders.
        public static void FillFields(MonoBehaviour mb, GameObject prefab, List<GameObject> made)
        {
            // Public instance fields, inherited ones included; non-public fields are not touched.
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                // A field that already holds a value keeps it. A UnityEngine.Object that tests
                // false, such as a destroyed object, counts as empty and is refilled.
                if (f.GetValue(mb) != null && !(f.GetValue(mb) is UnityEngine.Object o && !o)) continue;
                // Arrays become empty arrays of their element type, and concrete generic lists
                // become a new empty list. GameObject and Component fields go to Placeholder;
                // fields of any other type keep their default.
                if (t.IsArray) f.SetValue(mb, Array.CreateInstance(t.GetElementType(), 0));
                else if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType && !t.IsAbstract) f.SetValue(mb, Activator.CreateInstance(t));
                else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) f.SetValue(mb, Placeholder(mb, f.Name, t, prefab, made));
            }
        }

        /// <summary>
        /// Chooses a field's value in order. First comes the script's own component of that type.
        /// For a project script, it is next the first made object carrying one. Otherwise an object
        /// named like the field is found or made as a child of the script's object, and the field
        /// gets that object, its transform or its component of the type.
        /// </summary>
        static object Placeholder(MonoBehaviour mb, string name, Type type, GameObject prefab, List<GameObject> made)
        {
            // The script's own component is skipped for Transform fields, since every object has
            // one. It is also skipped when some made object is named like the field, so a field
            // whose named object exists takes that object's component, not the script's.
            if (type != typeof(Transform) && mb.GetComponent(type) != null && !made.Exists(g => g.name == name)) return mb.GetComponent(type);
            // a script is the scene's own one of that kind (none: left unset), not a blank copy that would run
            if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Assembly != typeof(Engine).Assembly)
            {
                // made is in creation order, so the earliest object with that script wins; if none
                // has it, the field stays null.
                GameObject with = made.Find(g => g.GetComponent(type) != null);
                return with != null ? with.GetComponent(type) : null;
            }
            // The name search covers every made object at any depth, so a field named like an
            // object elsewhere in the scene takes that object. Otherwise a new child named like
            // the field is made under the script's object.
            GameObject go = made.Find(g => g.name == name) ?? NewObject(name, mb.transform, prefab, made);
            // GameObject and Transform fields take the object itself, and no component is added.
            if (type == typeof(GameObject)) return go;
            if (type == typeof(Transform)) return go.transform;
            // A component type the object lacks is added, except an abstract type, which leaves
            // the field null.
            return go.GetComponent(type) ?? (type.IsAbstract ? null : go.AddComponent(type));
        }
    }
}
