using Talvenor.Z_phb;

/// <summary>
/// One leaderboard row: rank, name and score.
/// </summary>
public class NewRankItem : UI_phb_ban_02
{
	public void SetItemInfo(int rank, PlayerRankData data)
	{
		this.m_Main_Title_02.text = rank.ToString();
		this.m_font_01.text = data.name;
		this.m_Main_Title_01.text = data.scores.ToString();
	}
}
