/*
 * State polled via Update, then read for message, NAT use, status and DoneTesting.
 */
using UnityEngine;

public interface IConnectionTestState
{
	string TestMessage { get; }

	bool UseNat { get; }

	ConnectionTesterStatus Status { get; }

	bool DoneTesting { get; }

	void Update();
}
