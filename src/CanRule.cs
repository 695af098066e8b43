/// <summary>
/// Gives an opinion on whether the actor may do what the rule covers.
/// </summary>
public delegate ERulesReturn CanRule(ERules rule);
