/// <summary>
/// Two store choices; GooglePlay, as the first member, is the default value 0.
/// </summary>
public enum UniRateMarketType {
	GooglePlay,
	AmazonAppstore
}
