/// <summary>
/// Writes and reads ints, a string, a double and a nested BonusWrap in one fixed order, with Decode
/// mirroring Encode step for step.
/// </summary>
internal class BossBonusWrap : Wrapper {
    public int bossLv;
    public double aPlayerToBossHurt;
    public int aPlayerRank;
    public BonusWrap bonusWrap;
    public string killerName = string.Empty;
    public BossBonusWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(bossLv);
        // The string goes second on the wire, not in declaration order, and Decode reads it at the
        // same position.
        pack.PutString(killerName);
        pack.PutDouble(aPlayerToBossHurt);
        pack.PutInt(aPlayerRank);
        bonusWrap.Encode(pack);
    }
    public override void Decode(Packet pack) {
        bossLv = pack.GetInt();
        killerName = pack.GetString();
        aPlayerToBossHurt = pack.GetDouble();
        aPlayerRank = pack.GetInt();
        bonusWrap = new BonusWrap();
        bonusWrap.Decode(pack);
    }
}
