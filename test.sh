set -e
dotnet build -o bin
cd bin
printf "a\nO'Neil\na\n" >localhost.agents
want=$'a\na'
dotnet DeleteAgent.dll "O'Neil"
[ "$(<localhost.agents)" = "$want" ]
# Two matches delete nothing.
dotnet DeleteAgent.dll a && exit 1
[ "$(<localhost.agents)" = "$want" ]
echo "2 passed, 0 failed"
