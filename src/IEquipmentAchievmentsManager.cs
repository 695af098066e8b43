/// <summary>
/// One check per named achievement; some take the hero to test, others take nothing, and
/// TestSpreadTheCool also takes a count of slowed targets.
/// </summary>
public interface IEquipmentAchievmentsManager
{
	void TestHeart(CHeroActor hero);

	void TestCourage(CHeroActor hero);

	void TestConjurerOfCheapTricks();

	void TestGoThereAndComeBackAgain();

	void TestSweetLemonade(CHeroActor hero);

	void TestShutUpAndGetOnMyHorse();

	void TestHardBoiled();

	void TestFullTank(CHeroActor hero);

	void TestSpartanPhalanx();

	void TestPerfectShot(CHeroActor hero);

	void TestStabStuffSenseless(CHeroActor hero);

	void TestSpreadTheCool(CHeroActor hero, int slowedCount);
}
