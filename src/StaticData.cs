/*
 * Holds a fixed table of twenty level texts, keyed by the numbers 1 to 20, each with a title, a
 * message and a measure. The table is filled once from Awake and then read through
 * GetLevelMessage, so lookups only work after this component's Awake has run. The entries live in
 * a private dictionary that nothing outside this class can change.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plain data for one level: its number, a title, a longer message and a measure text, all set
/// through object initializers in InitLevelMessage.
/// </summary>
public class LevelInfo {
    public int level;
    public string title;
    public string message;
    public string measure;

}

public class StaticData : Singleton<StaticData> {
    /// <summary>
    /// Keys match each entry's level field, 1 to 20 with no gaps; the dictionary is created with
    /// the object, so it is never null, only empty until InitLevelMessage runs.
    /// </summary>
    private Dictionary<int, LevelInfo> m_LevelMessage = new Dictionary<int, LevelInfo>();


    /// <summary>
    /// Calls the base Awake first, then builds the table, so the data is ready as soon as this
    /// component's Awake has finished.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        InitLevelMessage();
    }

    /// <summary>
    /// Uses Dictionary.Add, which throws ArgumentException on a key that is already present, so a
    /// second call on the same instance fails at key 1. It must therefore run exactly once, as
    /// Awake does. Each key is written twice, as the dictionary key and as the level field, and the
    /// two must be kept equal when entries are added.
    /// </summary>
    public void InitLevelMessage() {
        m_LevelMessage.Add(1, new LevelInfo { level = 1, title = "求职中介骗局", message = "黑中介以工作为由，先收取中介费，然后介绍虚假职务给求职者，求职者希望落空又损失中介费。", measure = "凡是收介绍费的求职中介，都不要信。" });
        m_LevelMessage.Add(2, new LevelInfo { level = 2, title = "招聘骗局", message = "诈骗者虚假招聘，利用求职者求职心切，以各种理由要求入职者交培训费、体检费、保证金等，然后突然消失。", measure = "要求交费，掉头就走" });
        m_LevelMessage.Add(3, new LevelInfo { level = 3, title = "北派传销骗局", message = "熟人和亲戚诱骗求职者到陌生地工作，到站后多人接站并将你控制，使你与外界失去联系。之后通过武力威胁、洗脑利诱你交钱和发展熟人亲戚做你的下线。大学毕业生山东人王小明因此丧命。", measure = "去陌生地方求职工作，先交代家人朋友，如果联系不到自己，立即报警。" });
        m_LevelMessage.Add(4, new LevelInfo { level = 4, title = "南派传销骗局", message = "熟人和亲戚诱骗你到偏远陌生之地，自称导师者利用你渴望发财的心理，以各种诱人的名头给你洗脑，告诉你交钱加入，然后通过发展熟人为下线，即可迅速致富。上当者既损失金钱、又损失时间，甚至迷途不知返，跟着祸害自己的熟人亲戚。", measure = "凡是要求你发展下线的，告诉你倍增计划的，都是传销，立即走人。" });
        m_LevelMessage.Add(5, new LevelInfo { level = 5, title = "短信中奖骗局", message = "诈骗者获取了你的信息，利用你的贪婪之心，短信通知你中了某某大奖，要求你尽快领取，同时要求你在领取之前交税或手续费。当你转钱后，骗子即消失。", measure = "凡是莫名奇妙通知你中奖的，都是诈骗，远离并报警。" });
        m_LevelMessage.Add(6, new LevelInfo { level = 6, title = "短信木马骗局", message = "诈骗者以各种理由发短信给你，诱使你点击内含的链接，链接隐含木马，窃取你的各种信息，进而转走你银行的钱。", measure = "不要点击任何陌生的短信链接。" });
        m_LevelMessage.Add(7, new LevelInfo { level = 7, title = "奖学金、助学金骗局", message = "骗子趁你沉浸在考上大学的喜悦里，冒充教育局、财政局或学校工作人员，说要把奖学金或助学金发给你，骗你到柜员机上操作。骗子随后要求你把自己卡上的钱转到所谓教育局账户交学费激活后，才能把奖学金提出来。结果学生被骗走自己卡上的钱。山东陈晓燕就是这样被骗身亡的。 ", measure = "不要相信任何陌生电话，不要存钱进任何陌生帐户。" });
        m_LevelMessage.Add(8, new LevelInfo { level = 8, title = "电话冒充领导骗局", message = "骗徒电话冒充你的领导，利用你不敢多问的心理,谎称遇到急事，要求你汇钱，骗取你财物。", measure = "想办法确认领导身份，别轻信。" });
        m_LevelMessage.Add(9, new LevelInfo { level = 9, title = "网络交友骗局", message = "经常有美女头像的微信和QQ陌生人要加你好友，一定要警惕，更不要信所谓的艳遇。这些一般都是仙人跳设局，还有些是传销拉人头的。甚至有些人会盗取你的信息，复制你的头像，和图片，骗取你朋友和家人的钱财。", measure = "遇到陌生人加好友，保持高度警惕。 " });
        m_LevelMessage.Add(10, new LevelInfo { level = 10, title = "咨询骗局", message = "骗徒利用时下的留学、创业等政经热点，开立咨询公司或网站，宣称进行项目评选，收取高昂的咨询、培训、推荐费，之后石沉大海，再无下文。", measure = "多个心眼，保持警惕。" });
        m_LevelMessage.Add(11, new LevelInfo { level = 11, title = "海外代购骗局", message = "以海外代购为名义，销售假冒伪劣产品，利用人们外文水平较低，假冒一些名牌进口产品，包装一水的外文，其实都是买的包装盒，在国内制造的。", measure = "如果真有需要，可以托朋友代买，或者正规的渠道购买。" });
        m_LevelMessage.Add(12, new LevelInfo { level = 12, title = "上门推销骗局", message = "以各种名义上门向你推销一些小商品，生活用品，其实都是一些三无产品，假冒伪劣产品。例如说是勤工俭学的学长，为新生提供方便，销售些洗发水刮胡刀之类的物品，这些三无产品甚至会导致疾病等问题。", measure = "对于这些，一定要勇于说：NO，不要抹不开面子。" });
        m_LevelMessage.Add(13, new LevelInfo { level = 13, title = "谎报生病车祸骗局", message = "骗子了解你的信息后，发短信或打点话给你的家人，谎称你生病住院出车祸等，要求紧急汇钱。家人一着急，也不去确认事实真伪，就汇了钱，结果中了骗子的招。", measure = "保护自己的信息，避免泄漏。" });
        m_LevelMessage.Add(14, new LevelInfo { level = 14, title = "回复验证码骗局", message = "骗子已经掌握了你的许多信息，如银行卡、微信、支付宝，只差验证码。这时骗子以各种幌子骗你把验证码发给他，骗走你所有的钱。", measure = "警惕任何陌生人，不转发任何验证码。" });
        m_LevelMessage.Add(15, new LevelInfo { level = 15, title = "强买强卖骗局", message = "多发于旅游区或者地摊，以低价或者模糊标价，骗取受害者购买或者观看，然后以各种理由甚至威胁，强行卖给受害者。例如有名的青岛大虾。", measure = "保持冷静，避免正面冲突，并留下足够的证据，去有关部门或媒体投诉。 " });
        m_LevelMessage.Add(16, new LevelInfo { level = 16, title = "假币骗局", message = "当你去消费的时候，售货员以迅雷不及掩耳之势把你的钱掉包，然后说你花假钱，或者拿假钱掉包你的真钱，这种多发于车站附近。", measure = "去陌生地购物，钱不要离开自己视线，避免掉包。"});
        m_LevelMessage.Add(17, new LevelInfo { level = 17, title = "ATM机换卡骗局", message = "利用你在ATM机取钱时候的大意，偷窥你的密码，然后以掉钱，故意碰你，跟你搭讪等吸引你的注意力，偷偷换掉你的卡，然后取走你的钱。", measure = "取钱时注意周围环境，保持警惕。"});
        m_LevelMessage.Add(18, new LevelInfo { level = 18, title = "赌博骗局", message = "以各种理由为诱饵，引诱你赌博。甚至会设局让你先赢一些，然后逐渐引起你的贪欲，然后骗光你的钱财。并且赌博来钱太快会让你好逸恶劳，大手大脚，而输钱又会拼命想赢回来，如此反复，人最终一蹶不振。", measure = "远离赌博" });
        m_LevelMessage.Add(19, new LevelInfo { level = 19, title = "校园贷款骗局", message = "以低息，免手续费等骗取学生贷款。但这些骗子公司根本不提示风险，不考虑贷款人的还款能力，甚至有些根本就是高利贷。然后以各种暴力方式讨要贷款，贷款人无力偿还时，逼迫贷款人签订新的贷款协议，如滚雪球越滚越大。甚至有些人贷款几千元，几个月半年之后，滚到几十万之多，甚至导致受害人死亡。比如裸贷事件。", measure = "尽量不要贷款消费。"});
        m_LevelMessage.Add(20, new LevelInfo { level = 20, title = "电话冒充政府骗局", message = "打电话给你，以调查为理由，套取你的信息；说你涉嫌违法犯罪；说你卡被盗刷；返还钱和积分等等，然后要你把钱转到所谓的政府安全账号，或者先支付税费等，骗取你的财物。如陈晓燕被骗身亡，北京教授被骗千万巨款。", measure = "不给陌生人汇寄任何钱。" });
    }

    /// <summary>
    /// Uses the indexer, so any level outside 1 to 20, or a call before the table is filled, throws
    /// KeyNotFoundException instead of returning null.
    /// </summary>
    public LevelInfo GetLevelMessage(int level) {
        return m_LevelMessage[level];
    }

}
