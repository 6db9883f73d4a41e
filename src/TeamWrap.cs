/// <summary>
/// Wire record for one team: its slot ID and its heroes in order.
/// </summary>
internal class TeamWrap : Wrapper {
    public int teamID;
    public HeroWrap[] heros;
    public TeamWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(teamID);
        if (heros == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)heros.Length);
            for (int i = 0; i < heros.Length; i++) {
                heros[i].Encode(pack);
            }
        }
    }
    public override void Decode(Packet pack) {
        teamID = pack.GetInt();
        heros = new HeroWrap[pack.GetShort()];
        for (int i = 0; i < heros.Length; i++) {
            HeroWrap hero = new HeroWrap();
            hero.Decode(pack);
            heros[i] = hero;
        }
    }
}
