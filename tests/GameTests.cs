using UnityEngine;
using Xunit;

public class GameTests {
}
