/// <summary>
/// Writes a battle result record into a Packet and rebuilds it from one: the nested BossDamWrap
/// record first, then the long, double and bool values, then two length-prefixed arrays of nested
/// records. Decode must read exactly what Encode writes, in the same order, because nothing in the
/// stream marks where a field starts. A null array is written as count 0 and comes back as an empty
/// array, not null.
/// </summary>
internal class BossBattleReport : Wrapper {
    public BossDamWrap playerInfo;
    public long bossUID;
    public double bossHP;
    public bool isWin;
    public BattleReportSkill[] reportSkills;
    public BattleReportEffect[] reportEffect;
    public BossBattleReport() {
    }
    public override void Encode(Packet pack) {
        // playerInfo has no null check here, so it must be assigned before Encode is called.
        playerInfo.Encode(pack);
        pack.PutLong(bossUID);
        pack.PutDouble(bossHP);
        pack.PutBool(isWin);
        if (reportSkills == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)reportSkills.Length);
            for (int i = 0; i < reportSkills.Length; i++) {
                reportSkills[i].Encode(pack);
            }
        }
        if (reportEffect == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)reportEffect.Length);
            for (int i = 0; i < reportEffect.Length; i++) {
                reportEffect[i].Encode(pack);
            }
        }
    }
    public override void Decode(Packet pack) {
        playerInfo = new BossDamWrap();
        playerInfo.Decode(pack);
        bossUID = pack.GetLong();
        bossHP = pack.GetDouble();
        isWin = pack.GetBool();
        reportSkills = new BattleReportSkill[pack.GetShort()];
        for (int i = 0; i < reportSkills.Length; i++) {
            BattleReportSkill skill = new BattleReportSkill();
            skill.Decode(pack);
            reportSkills[i] = skill;
        }
        reportEffect = new BattleReportEffect[pack.GetShort()];
        for (int i = 0; i < reportEffect.Length; i++) {
            BattleReportEffect effect = new BattleReportEffect();
            effect.Decode(pack);
            reportEffect[i] = effect;
        }
    }
}
