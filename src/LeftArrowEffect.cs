/// <summary>
/// The next button points right and sways 0.2 to the left and back, which is what rightarrow does.
/// </summary>
public class LeftArrowEffect : rightarrow {
}
