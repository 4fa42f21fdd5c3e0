#!/bin/bash
# Plays each job through the start and checks how the last frame printed ends.
cd "$(dirname "$0")/.." && dotnet build || exit 1
passed=0 failed=0
hold() { yes "$1" | head -n "$2"; }
check() {
    last=$(dotnet bin/Debug/net10.0/Program.dll | tail -n 1)
    if [[ $last == *"$1" ]]; then ((passed++)); else ((failed++)); echo "failed: $1, last frame: $last"; fi
}
check 'Player(8, 0, 0) Camera0(0, 0, 0)' < <(hold D 50; hold LeftArrow 10)
check 'Camera0(0, 0, 0) Bullet(Clone)(0, 11.5, 0)' < <(hold Space 40)
check 'Explosion(Clone)(0, 39.1, 0)' < <(hold Space 120)
check 'Player(0, 0, 0) Camera1(0, 0, 0)' < <(hold LeftShift 14)
check 'Player(0, 0, 0) Camera3(15, 0, 0)' < <(hold LeftShift 40; hold D 5)
check 'Player(0, 0, 0) Camera0(0, 0, 0)' < <(hold LeftShift 40; hold D 5; hold LeftShift 13)
check 'Explosion(Clone)(0, 0.9, 0)' < <(hold '' 1500)
check 'Player(0.2, 0, 0) Camera0(0, 0, 0)' < <(echo D; echo Q; echo D)
echo "$passed passed, $failed failed"
((failed == 0))
